/*
 * A dialog that loads a .bin file into memory and sends it, on a BackgroundWorker, to the update
 * target chosen in a combo box. Importing fills _bsFileData and logs the file details to the
 * status list. Sending confirms the target, turns it into a protocol byte, locks the controls, and
 * starts the worker plus a one-second timer. The worker calls C_MethodUI.OnlineUpdateSend, whose
 * progress reports are appended to the list; on completion the controls unlock and, on success,
 * the elapsed time is shown. Typing Y, D, E, A switches between two target combo boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using BelreDor.UControl;
using BelreDor.BLL.GUI;
using BelreDor.BLL.GUI.FileRead;
using System.Text;
using BelreDor.UControl.BaseForm;
using SP.Protocol;

namespace BelreDor
{
    public class FrmOnlineUpdate : FrmDialog
    {
        #region 变量
        public delegate bool Send(byte[] data, byte obj, BackgroundWorker worker);

        /// <summary>
        /// Bytes of the last imported file; null until an import succeeds, and checked by the send
        /// button.
        /// </summary>
        private byte[] _bsFileData = null;
        /// <summary>
        /// Seconds elapsed since a send started. The timer increments it and the completion handler
        /// reads it.
        /// </summary>
        private uint _nTime = 0;
        /// <summary>
        /// Written by the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// after the worker has finished.
        /// </summary>
        private bool _bIsSucceed = false;
        private C_MethodUI _Send;
        private ComponentResourceManager _resources;
        public static bool IsPassWord1 = false;
        #endregion

        #region 状态栏列表框操作

        /// <summary>
        /// 在状态列表框中添加提示信息
        /// </summary>
        private void AddListBoxItem(string item)
        {
            lboxState.BeginUpdate();
            lboxState.Items.Add(item);
            // Scrolls so the newest item sits on the last visible row. For example, 20 items in a
            // list 100 pixels high with 10-pixel rows gives a TopIndex of 10, showing items 10 to
            // 19.
            lboxState.TopIndex = lboxState.Items.Count - (lboxState.Height / lboxState.ItemHeight);
            lboxState.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Turns the visible combo box's choice into a protocol target byte. Index 0 and 1 map to
        /// their own targets; any other index, including -1, maps to FastScan. If cboxObject1 is
        /// visible it overrides the result with FastScan, and if neither box is visible the result
        /// is 0.
        /// </summary>
        private byte GetObjValue()
        {
            byte nResult = 0;
            if (cboxObject.Visible == true)
            {
                switch (cboxObject.SelectedIndex)
                {
                    case 0:
                        nResult = (byte)CUpData_Protocol.UpdateObject.FastControler;
                        break;
                    case 1:
                        nResult = (byte)CUpData_Protocol.UpdateObject.FastDistribution;
                        break;
                    default:
                        nResult = (byte)CUpData_Protocol.UpdateObject.FastScan;
                        break;
                }
            }
            if (cboxObject1.Visible == true)
            {
                nResult = (byte)CUpData_Protocol.UpdateObject.FastScan;
            }
            return nResult;
        }

        public FrmOnlineUpdate()
        {
            InitializeComponent();
            // Localized message strings are looked up by key from the ShowBoxLanguage resources,
            // separate from the form's own layout resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            _Send = new C_MethodUI();
        }

        #region 窗体事件
        private void FrmOnlineUpdate_Load(object sender, System.EventArgs e)
        {
            #region 初始化语言
            this.Text = Application.ProductName;
            cboxObject.DataSource = new string[]{_resources.GetString("String32"), 
                                                       _resources.GetString("String33"),
                                                       _resources.GetString("String34")};

            // The alternate box offers only the third entry, matching GetObjValue, which always
            // maps it to FastScan.
            cboxObject1.DataSource = new string[]{_resources.GetString("String34")};
            #endregion
            // ReportProgress throws unless this is true, and CancelAsync throws unless
            // cancellation is supported. Both must be set before the first RunWorkerAsync.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            lblProgress.Visible = false;
            lblTime.Visible = false;
        }
        #endregion

        #region 导入1个Bin文件
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = _resources.GetString("String35") + " (*.bin)|*.bin";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                lboxState.Items.Clear();
                if (ofd.FileName != null)
                {
                    _bsFileData = CFileImport_OnlineUpdate.ReadFile(ofd.FileName);
                    // A missing or zero-length read counts as a failure and logs String36 instead
                    // of the file details.
                    if (_bsFileData == null || _bsFileData.Length <= 0)
                    {
                        AddListBoxItem(_resources.GetString("String36"));
                    }
                    else
                    {
                        AddListBoxItem(_resources.GetString("String37"));
                        AddListBoxItem(_resources.GetString("String38") + ofd.FileName);
                        // A successful import writes exactly three status lines; btnSend_Click
                        // relies on this count.
                        AddListBoxItem(_resources.GetString("String39") + _bsFileData.Length + "Byte");
                    }
                }
            }
            else
            {
                AddListBoxItem(_resources.GetString("String40"));
            }
        }
        #endregion

        #region 发送文件

        private void btnSend_Click(object sender, System.EventArgs e)
        {
            if (_bsFileData == null)
            {
                MessageBox.Show(this, _resources.GetString("String41"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            byte nObj = GetObjValue();
            // Which box is visible decides whose text appears in the confirmation prompt. Cancel
            // aborts before anything is sent.
            if (cboxObject.Visible == true)
            {
                if (MessageBox.Show(this, _resources.GetString("String42") + cboxObject.Text + _resources.GetString("String43"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (cboxObject1.Visible == true)
            {
                if (MessageBox.Show(this, _resources.GetString("String42") + cboxObject1.Text + _resources.GetString("String43"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Trims the log back to the three import lines, so earlier send messages are dropped
            // but the file details stay.
            while (lboxState.Items.Count > 3)
            {
                lboxState.Items.RemoveAt(lboxState.Items.Count - 1);
            }

            // Import, send and target selection stay disabled until RunWorkerCompleted, so the
            // file buffer and target cannot change during a send.
            btnSend.Enabled = false;
            btnImport.Enabled = false;
            cboxObject.Enabled = false;
            lblProgress.Visible = true;
            lblTime.Visible = true;
            _bIsSucceed = false;
            // The target byte travels to DoWork as e.Argument and is unboxed there with a byte
            // cast.
            backgroundWorker1.RunWorkerAsync(nObj);
            _nTime = 0;
            timer1.Start();

        }

        protected void btnCanel_Click(object sender, System.EventArgs e)
        {
            // This only raises CancellationPending; the send routine must check it. Completion
            // handling still runs through RunWorkerCompleted.
            backgroundWorker1.CancelAsync();
            AddListBoxItem(_resources.GetString("String44"));
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is passed along so the send routine can report progress through it.
            _bIsSucceed = _Send.OnlineUpdateSend(_bsFileData, (byte)e.Argument, backgroundWorker1);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // e.UserState is dereferenced, so every progress report must supply a non-null state
            // object.
            AddListBoxItem(string.Format(_resources.GetString("String45") + ":{0}", e.UserState.ToString()));
            lblProgress.Text = string.Format(_resources.GetString("String46") + "{0}%", e.ProgressPercentage);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnSend.Enabled = true;
            btnImport.Enabled = true;
            cboxObject.Enabled = true;

            lblProgress.Visible = false;
            lblTime.Visible = false;

            timer1.Stop();
            if (_bIsSucceed)
            {
                MessageBox.Show(_resources.GetString("String47"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Formats seconds as minutes and seconds; for example, _nTime of 125 shows
                // "02:05". A failed or cancelled send shows no time.
                AddListBoxItem(string.Format(_resources.GetString("String48") + "{0:D2}:{1:D2}", _nTime / 60, _nTime % 60));
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The label shows the current count before it is incremented, so the first tick shows
            // 00:00.
            lblTime.Text = string.Format(_resources.GetString("String49") + "{0:D2}:{1:D2}", _nTime / 60, _nTime % 60);
            _nTime++;
        }
        #endregion

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(_resources.GetString("String50"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region 窗体控制按钮

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cancellation is only requested; the form closes without waiting for the worker to
            // stop.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
            this.Close();
        }
        #endregion

        #region 权限登录

        int My_PassCount = 0;
        /// <summary>
        /// A small state machine over key presses. Y always starts the sequence, D and E each
        /// advance it only from the previous step, and any other key resets it. A at step 3 toggles
        /// which target box is visible and leaves the step at 3, so pressing A again toggles back.
        /// Each key is still passed on to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Y:
                    My_PassCount = 1;
                    break;
                case Keys.D:
                    if (My_PassCount == 1)
                        My_PassCount = 2;
                    else
                        My_PassCount = 0;
                    break;

                case Keys.E:
                    if (My_PassCount == 2)
                        My_PassCount = 3;
                    else
                        My_PassCount = 0;
                    break;
                case Keys.A:
                    if (My_PassCount == 3)
                    {
                        if (this.cboxObject.Visible == true)
                        {
                            this.cboxObject1.Visible = true;
                            this.cboxObject.Visible = false;
                        }
                        else
                        {
                            this.cboxObject1.Visible = false;
                            this.cboxObject.Visible = true;
                        }
                    }
                    else
                        My_PassCount = 0;
                    break;
                default:
                    My_PassCount = 0;
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }


        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码

        private IContainer components;
        private Label label1;
        private ComboBox cboxObject;
        private ListBox lboxState;
        private Button btnSend;
        private Button btnImport;
        private BackgroundWorker backgroundWorker1;
        private Label lblProgress;
        private Label lblTime;
        private Timer timer1;
        private LinkLabel linkLabel1;
        private Button btnCanel;
        private GroupBox groupBox1;
        private Button btnExit;
        private Label label2;
        private ComboBox cboxObject1;

        /// <summary>
        /// Most positions, sizes and texts come from the form's resources through ApplyResources.
        /// SetChildIndex(…, 0) brings each control to the front in turn, so later calls end up on
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOnlineUpdate));
            this.label1 = new Label();
            this.cboxObject = new ComboBox();
            this.lboxState = new ListBox();
            this.btnSend = new Button();
            this.btnImport = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.lblProgress = new Label();
            this.lblTime = new Label();
            this.timer1 = new Timer(this.components);
            this.linkLabel1 = new LinkLabel();
            this.btnCanel = new Button();
            this.groupBox1 = new GroupBox();
            this.btnExit = new Button();
            this.label2 = new Label();
            this.cboxObject1 = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboxObject
            // 
            this.cboxObject.BackColor = Color.FromArgb(0, 92, 157);
            this.cboxObject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxObject.FormattingEnabled = true;
            resources.ApplyResources(this.cboxObject, "cboxObject");
            this.cboxObject.Name = "cboxObject";
            // 
            // lboxState
            // 
            resources.ApplyResources(this.lboxState, "lboxState");
            this.lboxState.Name = "lboxState";
            // 
            // btnSend
            // 
            this.btnSend.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnCanel
            // 
            this.btnCanel.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btnCanel, "btnCanel");
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.UseVisualStyleBackColor = true;
            this.btnCanel.Click += new EventHandler(this.btnCanel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lboxState);
            this.groupBox1.Controls.Add(this.lblProgress);
            this.groupBox1.Controls.Add(this.lblTime);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboxObject1
            // 
            this.cboxObject1.BackColor = Color.FromArgb(0, 92, 157);
            this.cboxObject1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxObject1.FormattingEnabled = true;
            resources.ApplyResources(this.cboxObject1, "cboxObject1");
            this.cboxObject1.Name = "cboxObject1";
            // 
            // FrmOnlineUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cboxObject1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.cboxObject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnImport);
            this.ForeColor = Color.White;
            this.Name = "FrmOnlineUpdate";
            this.Load += new EventHandler(this.FrmOnlineUpdate_Load);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboxObject, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.btnCanel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cboxObject1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
