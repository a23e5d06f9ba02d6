/*
 * Edits the distributor mode and the Y and eight X start addresses held in a shared Testdata
 * object, then sends them to the device. On load the values are copied into the combo box and text
 * boxes. The send button parses them back into the same object. A background worker then saves the
 * object to Device.xml and sends the distribution data over the serial port, while a modal
 * progress form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calculation.Utilities;
using System.IO;
using Calculation.SerialPort;

namespace Calculation
{
    public partial class UC_Password : UserControl
    {
        /// <summary>
        /// Folder and file name are joined in SaveData, which creates the folder when it is
        /// missing.
        /// </summary>
        private string _setPath = Application.StartupPath + @"\Config";
        private string _setName = "Device.xml";
        private OperateToXML _operateToXML = null;
      
        Form _FrmProcess = null;
        bool _IsSendOK = false;
        /// <summary>
        /// Replaced by the constructor argument, so the caller's object is the one edited, saved
        /// and sent.
        /// </summary>
        Testdata _data = new Testdata();
        private BackgroundWorker backgroundWorker1;//声明一个主要用于去编写特别耗时的与UI无关的代码的类
        public UC_Password(Testdata DATA)
        {
            _data = DATA;
            InitializeComponent();
            // The combo index is the distribution mode value: 0, 1 and 2 map to these three
            // entries in this order.
            cbxDIS.DataSource = new string[] { "64*960", "32*1920", "128*480" };
        }

        private void UC_Password_Load(object sender, EventArgs e)
        {
            _operateToXML = new OperateToXML();
            // Fills the controls only after InitializeComponent has created them and the data
            // source has been set.
            SetData();
        }

        /// <summary>
        /// 将数据显示到界面
        /// </summary>
        private void SetData()
        {
            // Dist_Mode must be 0 to 2; any other value makes the SelectedIndex assignment throw.
            cbxDIS.SelectedIndex = (int)_data.Dist_Mode;
            tbxY_H.Text = _data.Start_Y.ToString();
            tbxX1_H.Text = _data.Start_X_Port0.ToString();
            tbxX2_H.Text = _data.Start_X_Port1.ToString();
            tbxX3_H.Text = _data.Start_X_Port2.ToString();
            tbxX4_H.Text = _data.Start_X_Port3.ToString();
            tbxX5_H.Text = _data.Start_X_Port4.ToString();
            tbxX6_H.Text = _data.Start_X_Port5.ToString();
            tbxX7_H.Text = _data.Start_X_Port6.ToString();
            tbxX8_H.Text = _data.Start_X_Port7.ToString();
        }

        /// <summary>
        /// 获取界面显示数据
        /// </summary>
        private bool GetData()
        {
            bool nTemp = true;
            try
            {
                
                // SelectedIndex is -1 when nothing is selected; Convert.ToByte rejects that value,
                // which leads to the message below.
                _data.Dist_Mode = Convert.ToByte(cbxDIS.SelectedIndex);
                // Fields are assigned one by one, so if a later box fails to parse, the earlier
                // values are already written into _data.
                _data.Start_Y = int.Parse(tbxY_H.Text);
                _data.Start_X_Port0 = int.Parse(tbxX1_H.Text);
                _data.Start_X_Port1 = int.Parse(tbxX2_H.Text);
                _data.Start_X_Port2 = int.Parse(tbxX3_H.Text);
                _data.Start_X_Port3 = int.Parse(tbxX4_H.Text);
                _data.Start_X_Port4 = int.Parse(tbxX5_H.Text);
                _data.Start_X_Port5 = int.Parse(tbxX6_H.Text);
                _data.Start_X_Port6 = int.Parse(tbxX7_H.Text);
                _data.Start_X_Port7 = int.Parse(tbxX8_H.Text);
                
            }
            catch (Exception)
            {
                MessageBox.Show("数据格式有误，请输入介于0-255间的数据！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                nTemp = false;
                
            }
            

            return nTemp;
        }

        /// <summary>
        /// Shows an error when the time result does not hold exactly six values; a six-value result
        /// passes with no further action.
        /// </summary>
        private void GetTime(int[] data)
        {
            if (data.Length == 6)
            {
            }
            else
            {
                MessageBox.Show("获取失败，请检查网络...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCalculaion_Click(object sender, EventArgs e)
        {

            bool nTemp = GetData();
            if (!nTemp) return;
            // The worker starts before ShowDialog because ShowDialog blocks until the progress
            // form closes; the form receives the same worker.
            backgroundWorker1.RunWorkerAsync();
            _FrmProcess = new FrmSendProcess(backgroundWorker1); _FrmProcess.ShowDialog();    
        }

        private void lblGetTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Fetches a time result and hands it to GetTime for the length check.
            int[] aResult = InternetTime.GetBeijingTime();
            GetTime(aResult);
        }

        private void SaveData()
        {
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            _operateToXML.SaveToXml(_setPath + "\\" + _setName, _data);
        }

        /// <summary>
        /// Runs on the worker thread: the data is saved to disk first and then sent, and the send
        /// outcome goes to both _IsSendOK and e.Result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            SaveData();
          
            ConnectSerialPort _CSP = new ConnectSerialPort();
            _IsSendOK = _CSP.DIS(_data);
            e.Result =_IsSendOK ;
        }
    }
}
