/*
 * A WinForms dialog that reads and writes a device's time window, four port counts and six-digit
 * password over the serial port. On load it fills the port list and restores the last-entered
 * values from an XML file, or starts from a new PasswordData. Query applies the chosen port to the
 * shared serial settings, calls _Send.Demand1 and turns the 12 returned bytes into hours left. Set
 * converts the text boxes into the TimeStart, TimeEnd, PortNum and Pword arrays, saves the form
 * values and sends the arrays with _Send.Setting; _pwOK carries GetData's password check back to
 * the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;

using BelreDor.UControl.BaseForm;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.BLL.GUI;
using Calculation;

namespace BelreDor
{
    public class FrmDevicePassword : FrmDialog
    {
        #region 成员变量

        /// <summary>
        /// The folder is built from the startup path with a backslash separator; SaveData creates
        /// it on first save.
        /// </summary>
        private string _setPath = System.Windows.Forms.Application.StartupPath + @"\SetData";
        private String _setName = "PassData.xml";

        //密码参数
        [XmlIgnoreAttribute]
        byte[] TimeStart;
        /// <summary>
        /// TimeStart and TimeEnd are six bytes each: century, year within century, month, day, hour
        /// and a zero minute, filled by GetData.
        /// </summary>
        [XmlIgnoreAttribute]
        byte[] TimeEnd;
        /// <summary>
        /// Eight bytes, two per port, with the high byte first.
        /// </summary>
        [XmlIgnoreAttribute]
        byte[] PortNum;
        /// <summary>
        /// Six values 0 to 9, one per password digit.
        /// </summary>
        [XmlIgnoreAttribute]
        byte[] Pword;
        /// <summary>
        /// Starts true; GetData sets it false on a bad password length, and btnSetting_Click resets
        /// it in its finally block so the next attempt starts from true.
        /// </summary>
        [XmlIgnoreAttribute]
        bool _pwOK = true;

        //程序集参数
        [XmlIgnoreAttribute]
        private FrmConfigNew.SpSetting sport;
        //语言包
        [XmlIgnoreAttribute]
        private ComponentResourceManager _resources;
        //密码设置类
        [XmlIgnoreAttribute]
        private C_MethodUI _Send;
        //组件参数
        [XmlIgnoreAttribute]
        private PasswordData data;

        #endregion 成员变量

        #region 构造函数
        
        /// <summary>
        /// sport is copied from the shared serial settings before the controls exist, so SetData
        /// can later preselect that port name.
        /// </summary>
        public FrmDevicePassword()
        {
            sport = new FrmConfigNew.SpSetting{ PortName = SP.SerialPort.CSPAbstract.SpSetting.PortName, BaudRate = SP.SerialPort.CSPAbstract.SpSetting.BaudRate, Parity = SP.SerialPort.CSPAbstract.SpSetting.Parity, StopBits = SP.SerialPort.CSPAbstract.SpSetting.StopBits, DataBits = SP.SerialPort.CSPAbstract.SpSetting.DataBits };
            InitializeComponent();
            _Send = new C_MethodUI();
            this.Text = Application.ProductName;

            //语言包
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
        }

        #endregion 构造函数

        #region 窗体方法

        //对话框载入
        private void FrmDevicePassword_Load(object sender, EventArgs e)
        {
            //窗体标题
            this.Text = Application.ProductName;

            //串口名
            cboxPortName.DataSource = System.IO.Ports.SerialPort.GetPortNames();


            //加载串口参数
            if (File.Exists(_setPath + "\\" + _setName))
            {
                // Both branches assign data because SetData reads its fields unconditionally.
                data = (PasswordData)CUtilities.LoadFromXml(_setPath + "\\" + _setName, typeof(PasswordData));
            }
            else
            {
                data = new PasswordData();
            }
            
            SetData();
        }
        //查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //串口信息验证
            string sPortName = (string)cboxPortName.SelectedItem;
            sport.PortName = sPortName;
            // The shared settings get the selected port plus the stored baud, parity, data bits
            // and stop bits, so Demand1 talks on the port the user picked.
            SP.SerialPort.CSPAbstract.SetProperty(sport.PortName,sport.BaudRate,sport.Parity,sport.DataBits,sport.StopBits);

            byte[] res = _Send.Demand1();//获取锁内时间，最大连接端口,密码

            // A null reply is treated as a failed query.
            if (res == null)
            {
                MessageBox.Show(_resources.GetString("String117"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Remain picks the message: zero or less shows String116, above 0 up to 1 shows
            // String118, otherwise the hours, so a window from hour 8 to hour 11 on the same day
            // shows 3 H.
            double Remain = RemainTime(res);
            if (Remain <= 0)
            {
                MessageBox.Show(_resources.GetString("String116"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if(Remain>0 && Remain <=1)
            {
                MessageBox.Show(_resources.GetString("String118"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show(_resources.GetString("String119") + Remain.ToString() + " H", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
        }

        //设置
        private void btnSetting_Click(object sender, EventArgs e)
        {
            //串口信息验证

            string sPortName = (string)cboxPortName.SelectedItem;
            sport.PortName = sPortName;
            SP.SerialPort.CSPAbstract.SetProperty(sport.PortName, sport.BaudRate, sport.Parity, sport.DataBits, sport.StopBits);
            
            try
            {
                // Int32.Parse in GetData throws FormatException on non-numeric boxes before
                // anything is saved or sent.
                GetData();
                // On a bad password nothing is written or sent, though data already holds the new
                // text in memory.
                if (!_pwOK)
                    return;
                // Values are saved before sending, so they persist even when Setting returns
                // false.
                SaveData();
                bool bOk = _Send.Setting(TimeStart, TimeEnd, PortNum, Pword);
                if (bOk)
                    MessageBox.Show(_resources.GetString("String114"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(_resources.GetString("String115"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on every path, including the early return above.
                _pwOK = true;
            }
            
        }
        //设置界面数据
        private void SetData()
        {
            this.tbxPort1.Text = data.Port1Num;
            this.tbxPort2.Text = data.Port2Num;
            this.tbxPort3.Text = data.Port3Num;
            this.tbxPort4.Text = data.Port4Num;
            this.tbxInterval.Text = data.Interval;
            this.tbxPassword.Text = data.PassWord;
            // The saved port is selected only if it is still present in the port list.
            if (cboxPortName.Items.Contains(sport.PortName))
                cboxPortName.SelectedItem = sport.PortName;
        }
        //获取界面数据
        private void GetData()
        {
            // data receives the raw text before any parsing, so it keeps the typed strings even
            // when a later Parse throws.
            string sPortName = (string)cboxPortName.SelectedItem;
            sport.PortName = sPortName;
            //组件参数设置
            data.Port1Num = this.tbxPort1.Text;
            data.Port2Num = this.tbxPort2.Text;
            data.Port3Num = this.tbxPort3.Text;
            data.Port4Num = this.tbxPort4.Text;
            data.Interval = this.tbxInterval.Text;
            data.PassWord = this.tbxPassword.Text;

            string sPass = this.tbxPassword.Text;
            // The interval is a whole number of hours added to the picker value.
            int iTime = Int32.Parse(this.tbxInterval.Text);

            // Only bytes 1 and 0 are used below, so each port count keeps its low 16 bits; on a
            // little-endian machine 300 (0x012C) gives 2C 01 00 00 and PortNum gets 01 2C.
            byte[] ainit1 = BitConverter.GetBytes(Int32.Parse(this.tbxPort1.Text));
            byte[] ainit2 = BitConverter.GetBytes(Int32.Parse(this.tbxPort2.Text));
            byte[] ainit3 = BitConverter.GetBytes(Int32.Parse(this.tbxPort3.Text));
            byte[] ainit4 = BitConverter.GetBytes(Int32.Parse(this.tbxPort4.Text));


            DateTime start = this.dateTimePicker1.Value;
            // AddHours can roll the end into the next day, month or year; a picker at 22:00 with
            // interval 5 ends at 03:00 the next day.
            DateTime end = this.dateTimePicker1.Value.AddHours(iTime);

            TimeStart = new byte[6];
            // The year is split into century and two-digit year so each part fits in a byte;
            // minutes are not sent and the last byte is fixed at 0.
            TimeStart[0] = System.Convert.ToByte(start.Year / 100);
            TimeStart[1] = System.Convert.ToByte(start.Year % 100);
            TimeStart[2] = System.Convert.ToByte(start.Month);
            TimeStart[3] = System.Convert.ToByte(start.Day);
            TimeStart[4] = System.Convert.ToByte(start.Hour);
            TimeStart[5] = 0;

            TimeEnd = new byte[6];
            TimeEnd[0] = System.Convert.ToByte(end.Year / 100);
            TimeEnd[1] = System.Convert.ToByte(end.Year % 100);
            TimeEnd[2] = System.Convert.ToByte(end.Month);
            TimeEnd[3] = System.Convert.ToByte(end.Day);
            TimeEnd[4] = System.Convert.ToByte(end.Hour);
            TimeEnd[5] = 0;

            PortNum = new byte[8];
            PortNum[0] = ainit1[1];
            PortNum[1] = ainit1[0];
            PortNum[2] = ainit2[1];
            PortNum[3] = ainit2[0];
            PortNum[4] = ainit3[1];
            PortNum[5] = ainit3[0];
            PortNum[6] = ainit4[1];
            PortNum[7] = ainit4[0];


            char[] chars = sPass.ToCharArray(); 
            // This check runs after the numeric parsing, so a format error in the other boxes is
            // reported first.
            if(chars.Length != 6)
            {
                _pwOK = false;
                MessageBox.Show(_resources.GetString("String120"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Pword = new byte[6];
            // Subtracting 48, the code of '0', turns a digit character into its value, so '7'
            // becomes 7.
            Pword[0] = System.Convert.ToByte(chars[0]-48);
            Pword[1] = System.Convert.ToByte(chars[1]-48);
            Pword[2] = System.Convert.ToByte(chars[2] - 48);
            Pword[3] = System.Convert.ToByte(chars[3] - 48);
            Pword[4] = System.Convert.ToByte(chars[4] - 48);
            Pword[5] = System.Convert.ToByte(chars[5] - 48);
           
        }

        //剩余时间
        private double RemainTime(byte[] data)
        {
            double Remain;
            // Bytes 0 to 5 are the start and 6 to 11 the end, each as century, year, month, day,
            // hour, minute, matching GetData's layout; a start at hour 8 and an end at hour 10 the
            // next day give 26 hours.
            DateTime start = new DateTime(data[0] * 100 + data[1], data[2], data[3], data[4], data[5], 0);
            DateTime end = new DateTime(data[6] * 100 + data[7], data[8], data[9], data[10], data[11], 0);
            Remain = (end - start).TotalHours;
            return Remain;
        }


        //保存设置项
        private void SaveData()
        {
            // The folder must exist before SaveToXml writes the file.
            if (!Directory.Exists(_setPath))
                Directory.CreateDirectory(_setPath);
            CUtilities.SaveToXml(_setPath + "\\" + _setName, data);
        }
        #endregion 窗体方法

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboxPortName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxPort2;
        private System.Windows.Forms.TextBox tbxPort4;
        private System.Windows.Forms.TextBox tbxPort3;
        private System.Windows.Forms.TextBox tbxPort1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Releases designer components only when called with disposing true, then lets the base
        /// form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies sizes and text from the form's resources, makes the port box a drop-down list so
        /// only listed ports can be picked, and wires the Load and both Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevicePassword));
            this.cboxPortName = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxPort2 = new System.Windows.Forms.TextBox();
            this.tbxPort4 = new System.Windows.Forms.TextBox();
            this.tbxPort3 = new System.Windows.Forms.TextBox();
            this.tbxPort1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxInterval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboxPortName
            // 
            resources.ApplyResources(this.cboxPortName, "cboxPortName");
            this.cboxPortName.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cboxPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPortName.FormattingEnabled = true;
            this.cboxPortName.Name = "cboxPortName";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbxPort2
            // 
            resources.ApplyResources(this.tbxPort2, "tbxPort2");
            this.tbxPort2.Name = "tbxPort2";
            // 
            // tbxPort4
            // 
            resources.ApplyResources(this.tbxPort4, "tbxPort4");
            this.tbxPort4.Name = "tbxPort4";
            // 
            // tbxPort3
            // 
            resources.ApplyResources(this.tbxPort3, "tbxPort3");
            this.tbxPort3.Name = "tbxPort3";
            // 
            // tbxPort1
            // 
            resources.ApplyResources(this.tbxPort1, "tbxPort1");
            this.tbxPort1.Name = "tbxPort1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbxInterval
            // 
            resources.ApplyResources(this.tbxInterval, "tbxInterval");
            this.tbxInterval.Name = "tbxInterval";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // tbxPassword
            // 
            resources.ApplyResources(this.tbxPassword, "tbxPassword");
            this.tbxPassword.Name = "tbxPassword";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FrmDevicePassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboxPortName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxPort2);
            this.Controls.Add(this.tbxPort4);
            this.Controls.Add(this.tbxPort3);
            this.Controls.Add(this.tbxPort1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxInterval);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmDevicePassword";
            this.Load += new System.EventHandler(this.FrmDevicePassword_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbxPassword, 0);
            this.Controls.SetChildIndex(this.btnSetting, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.dateTimePicker1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tbxInterval, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.tbxPort1, 0);
            this.Controls.SetChildIndex(this.tbxPort3, 0);
            this.Controls.SetChildIndex(this.tbxPort4, 0);
            this.Controls.SetChildIndex(this.tbxPort2, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cboxPortName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows 窗体设计器生成的代码
    }
}
