/*
 * Loads an .SBIN update file, removes its 256-byte header, and sends the rest through
 * C_MethodUI.OnlineUpdateSendNew on a BackgroundWorker so the dialog stays responsive. The first
 * header byte selects the target device code, and GetObjValue turns it into the code and a display
 * name. Import must run before Send, because Send refuses to start while _bsFileData is null. The
 * worker stores its result in _bIsSucceed, which the completion handler reads on the UI thread.
 * _nTime is reset by Send and incremented by the one-second timer to show elapsed time.
 */
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BelreDor
{
    public partial class FrmOnlineUpdateNew : UControl.BaseForm.FrmDialog
    {
        public static bool IsPassWord1 = false;

        public delegate bool Send(byte[] data, byte obj, BackgroundWorker worker);

        private byte[] _bsFileData;
        private uint _nTime;
        private bool _bIsSucceed;
        private C_MethodUI _Send;

        DAL.UI.ProtocolPatameter.CParaLow_Data data;

        private ComponentResourceManager _resources;

        public FrmOnlineUpdateNew(DAL.UI.ProtocolPatameter.CParaLow_Data data)
        {
            InitializeComponent();          //初始化变量
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            _Send = new C_MethodUI();
            this.data = data;
        }
        /// <summary>
        /// 添加列表框消息
        /// </summary>
        /// <param name="item"></param>
        private void AddListBoxItem(string item)
        {
            lboxState.BeginUpdate();
            lboxState.Items.Add(item);
            // Scrolls so the newest item is visible: with 20 items, a height of 120 and an item
            // height of 12, ten rows fit, so TopIndex becomes 10 and rows 10 to 19 show.
            lboxState.TopIndex = lboxState.Items.Count - lboxState.Height / lboxState.ItemHeight;
            lboxState.EndUpdate();
        }
        /// <summary>
        /// 得到升级的设备
        /// </summary>
        /// <returns></returns>
        private byte GetObjValue()
        {
            // Maps upType to a device code and, as a side effect, sets TypeName for the messages.
            // Upper and lower case are treated alike, and any other letter falls through to 0xA2.
            byte value = 0;
            switch (upType)
            {
                case "c":
                case "C":
                    value = 0xA0;
                    TypeName = _resources.GetString("String32");
                    break;
                case "d":
                case "D":
                    value = 0xA1;
                    TypeName = _resources.GetString("String33");
                    break;
                default:
                    value = 0xA2;
                    TypeName = _resources.GetString("String34");
                    break;
            }
          
            return value;
        }
        /// <summary>
        /// Defaults to "c", so before any import GetObjValue yields 0xA0.
        /// </summary>
        private string upType = "c";
        private string TypeName = "";
        private void FrmOnlineUpdateNew_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            // Both flags must be set before RunWorkerAsync, otherwise ReportProgress and
            // CancelAsync throw InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true; //支持取消操作
            lblProgress.Visible = false;
            lblTime.Visible = false;
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
          
            OpenFileDialog openFileDig = new OpenFileDialog();
            openFileDig.Filter = _resources.GetString("String35") + " (*.SBIN)|*.SBIN";
            if (openFileDig.ShowDialog() == DialogResult.OK)
            {
                lboxState.Items.Clear();

                if (openFileDig.FileName != null)
                {
                  
                    byte[] sbinData = BLL.GUI.FileRead.CFileImport_OnlineUpdate.ReadFile(openFileDig.FileName);
                    // Files shorter than the 256-byte header are rejected, and _bsFileData is
                    // cleared so that Send refuses to run.
                    if (sbinData == null || sbinData.Length < 256)
                    {
                        _bsFileData = null;
                        AddListBoxItem(_resources.GetString("String36"));
                        return;
                    }
              
                    // Keeps only the payload after the header: a 1280-byte file gives 1024 bytes
                    // copied from offset 256.
                    _bsFileData = new byte[sbinData.Length- 256];
                    Array.Copy(sbinData, 256, _bsFileData, 0, _bsFileData.Length);

                    // The first header byte, read as one ASCII character, picks the device type.
                    upType = new ASCIIEncoding().GetString(sbinData, 0, 1);

                    if ((_bsFileData != null) && (_bsFileData.Length > 0))
                    {
                        AddListBoxItem(_resources.GetString("String37"));
                        AddListBoxItem(_resources.GetString("String38") + openFileDig.FileName);
                        AddListBoxItem(_resources.GetString("String39") + _bsFileData.Length + "Byte");
                        // Called only to refresh TypeName for the label below; the code it returns
                        // is ignored here.
                        GetObjValue();
                        label2.Text = _resources.GetString("String101") + TypeName + _resources.GetString("String102");
                    }

                    else
                    {
                        AddListBoxItem(_resources.GetString("String36"));
                    }
                }
            }
            else
            {
                AddListBoxItem(_resources.GetString("String40"));
            }
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (_bsFileData == null)
            {
                MessageBox.Show(this, _resources.GetString("String41"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Recomputed so the confirmation text and the worker argument match the upType of the
            // last import. The byte is boxed into e.Argument and cast back in DoWork.
            byte by = GetObjValue();
            if (MessageBox.Show(this, _resources.GetString("String42") + TypeName + _resources.GetString("String43"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            // Keeps the three import lines written by btnImport_Click and drops progress lines
            // left from an earlier run.
            while (lboxState.Items.Count > 3)
            {
                lboxState.Items.RemoveAt(lboxState.Items.Count - 1);
            }
            btnSend.Enabled = false;
            btnImport.Enabled = false;
            lblProgress.Visible = true;
            lblTime.Visible = true;
            // Reset before the run starts, so a run that returns false or is cancelled shows no
            // success message.
            _bIsSucceed = false;
            backgroundWorker1.RunWorkerAsync(by);
            _nTime = 0;
            timer1.Start();
        }
        protected void btnCanel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets a request; the run still ends through RunWorkerCompleted,
            // which re-enables the buttons.
            backgroundWorker1.CancelAsync(); //请求取消当前后台操作。
            AddListBoxItem(_resources.GetString("String44"));
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The result goes into a field because this handler does
            // not set e.Result.
            _bIsSucceed = _Send.OnlineUpdateSendNew(_bsFileData, (byte)e.Argument, backgroundWorker1, data);

        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. UserState must not be null, or ToString throws.
            AddListBoxItem(string.Format(_resources.GetString("String45")+":{0}", e.UserState.ToString()));
            lblProgress.Text = string.Format(_resources.GetString("String46") + "{0}%", e.ProgressPercentage);
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnSend.Enabled = true;
            btnImport.Enabled = true;
            lblProgress.Visible = false;
            lblTime.Visible = false;
            timer1.Stop();
            if (_bIsSucceed)
            {
                MessageBox.Show(_resources.GetString("String47"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Formats the elapsed seconds as mm:ss; for example, _nTime = 125 gives 02:05.
                AddListBoxItem(string.Format(_resources.GetString("String48")+"{0:D2}:{1:D2}", _nTime / 60, _nTime % 60));
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the value before incrementing it, so the first tick reads 00:00. Ticks come
            // every 1000 ms, as set in the designer.
            lblTime.Text = string.Format(_resources.GetString("String49") + "{0:D2}:{1:D2}", _nTime / 60, _nTime % 60);
            _nTime++;
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(_resources.GetString("String50"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Only requests cancellation and then closes at once, without waiting for the worker
            // to finish.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
            Close();
        }
        private void lboxState_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
