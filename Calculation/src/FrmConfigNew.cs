/*
 * Shows a modal dialog for choosing serial port settings: port, baud rate, data bits, parity and
 * stop bits. The constructor fills the five drop-down lists and then preselects the caller's
 * SpSetting, and OK reads the lists back into Data before closing. The advanced panel starts
 * hidden and can be opened once. Auto-find runs the caller's AutoSearch delegate on a
 * BackgroundWorker while a modal progress form is shown. The completion handler closes that
 * progress form and reports the outcome.
 */
using System;
using Calculation.Properties;
using Calculation.SerialPort;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using Calculation.Language;

namespace Calculation
{
    public partial class FrmConfigNew : Form
    {
        /// <summary>
        /// Invoked on the BackgroundWorker thread by backgroundWorker1_DoWork; the bool result
        /// decides which message the completion handler shows.
        /// </summary>
        public delegate bool AutoSearch();
        private AutoSearch _AutoSearch = null;

        /// <summary>
        /// The same values the combo boxes edit; Parity and StopBits use the System.IO.Ports enums,
        /// whose member names equal the strings listed in the constructor.
        /// </summary>
        public struct SpSetting
        {
            public string PortName;
            public int BaudRate;
            public Parity Parity;
            public int DataBits;
            public StopBits StopBits;
        }
        
        public FrmConfigNew()
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
        }
        /// <summary>
        /// The lists must be bound before SetSpData runs, because a value can only be selected once
        /// it appears in a list's Items.
        /// </summary>
        public FrmConfigNew(SpSetting data, AutoSearch autoSearch)
            : this()
        {
            System.Collections.Generic.List<string> portnames = new System.Collections.Generic.List<string>();
            // Produces "COM1" through "COM256", so a port name such as "COM300" is not offered and
            // SetSpData leaves the port list's selection as it is.
            for (int i = 1; i <= 256; i++)
            {
                portnames.Add("COM" + i.ToString());
            }
            this.cboxPortName.DataSource = portnames.ToArray();
            this.cboxBaudRate.DataSource = new string[] {
                "9600",
                "19200",
                "57600",
                "115200"
             };
            this.cboxDataBits.DataSource = new string[] {
                "5",
                "6",
                "7",
                "8"
            };
            this.cboxParity.DataSource = new string[] {
                "None",
                "Odd",
                "Even",
                "Mark",
                "Space"
            };
            this.cboxStopBits.DataSource = new string[] {
                "One",
                "Two",
                "OnePointFive"
            };
            this._data = data;
            SetSpData(_data);

            _AutoSearch = autoSearch;
        }

        public SpSetting Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private SpSetting _data;
        private ComponentResourceManager _resources;

       /// <summary>
       /// Turns each selected string back into a typed value: "57600" parses to 57600, and
       /// "OnePointFive" parses to StopBits.OnePointFive by enum name.
       /// </summary>
       private SpSetting GetSpData()
        {
            return new SpSetting()
            {
                PortName = this.cboxPortName.SelectedItem.ToString(),
                BaudRate = int.Parse(this.cboxBaudRate.SelectedItem.ToString()),
                Parity = (Parity)Enum.Parse(typeof(Parity), cboxParity.SelectedItem.ToString()),
                DataBits = int.Parse(this.cboxDataBits.SelectedItem.ToString()),
                StopBits = (StopBits)Enum.Parse(typeof(StopBits), this.cboxStopBits.SelectedItem.ToString())
            };
        }

        /// <summary>
        /// Each field is applied only if its text is in the matching list; for example, BaudRate
        /// 38400 is not listed, so the baud list keeps its current selection instead of throwing.
        /// </summary>
        private void SetSpData(SpSetting sp)
        {
            if (this.cboxPortName.Items.Contains(sp.PortName))
                this.cboxPortName.SelectedItem = sp.PortName;
            if (this.cboxBaudRate.Items.Contains(sp.BaudRate.ToString()))
                this.cboxBaudRate.SelectedItem = sp.BaudRate.ToString();
            if (this.cboxDataBits.Items.Contains(sp.DataBits.ToString()))
                this.cboxDataBits.SelectedItem = sp.DataBits.ToString();
            if (this.cboxParity.Items.Contains(sp.Parity.ToString()))
                this.cboxParity.SelectedItem = sp.Parity.ToString();
            if (this.cboxStopBits.Items.Contains(sp.StopBits.ToString()))
                this.cboxStopBits.SelectedItem = sp.StopBits.ToString();

        }

        private Form _FrmProcess = null;
        bool _IsSearchOK = false;
        private void FrmConfigNew_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            palAdvanced.Hide();
            // Shrinks the form by the hidden panel's height, so a 300 px form with a 120 px panel
            // opens at 180 px until linkAdvanced adds the height back.
            this.Height -= palAdvanced.Height;
        }

        private void btnAutoFind_Click(object sender, EventArgs e)
        {
            // The worker starts before the modal progress form opens. Its RunWorkerCompleted is
            // raised through the UI message queue, which only runs once ShowDialog pumps messages,
            // so _FrmProcess is already set when the completion handler checks it.
            this.backgroundWorker1.RunWorkerAsync();
            _FrmProcess = new FrmSendProcess();
            _FrmProcess.ShowDialog();
        }

        private void linkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Disabling the link keeps a second click from adding the panel height again.
            linkAdvanced.Enabled = false;
            palAdvanced.Show();
            this.Height += palAdvanced.Height;
        }

        private void linkDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the fields shown in the advanced panel are reset; the port list keeps its
            // selection even though PortName is set here.
            SpSetting sp = new SpSetting()
            {
                PortName = "COM1",
                BaudRate = 57600,
                Parity = Parity.None,
                DataBits = 8,
                StopBits = StopBits.One
            };
            if (this.cboxBaudRate.Items.Contains(sp.BaudRate.ToString()))
                this.cboxBaudRate.SelectedItem = sp.BaudRate.ToString();
            if (this.cboxDataBits.Items.Contains(sp.DataBits.ToString()))
                this.cboxDataBits.SelectedItem = sp.DataBits.ToString();
            if (this.cboxParity.Items.Contains(sp.Parity.ToString()))
                this.cboxParity.SelectedItem = sp.Parity.ToString();
            if (this.cboxStopBits.Items.Contains(sp.StopBits.ToString()))
                this.cboxStopBits.SelectedItem = sp.StopBits.ToString();
        }


        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The result is stored in a field and read by the completion handler on the UI thread.
            _IsSearchOK = _AutoSearch();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_FrmProcess != null)
            {
                // Closing the progress form ends its ShowDialog call in btnAutoFind_Click.
                _FrmProcess.Hide();
                _FrmProcess.Close();
                _FrmProcess = null;
            }
            if (!_IsSearchOK)
            {
                MessageBox.Show(_resources.GetString("String2"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // After a successful search this dialog closes on its own, without btnOK_Click
                // storing the lists into Data.
                if (MessageBox.Show(_resources.GetString("String3"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Data is filled before DialogResult is set, so a caller reading Data after ShowDialog
            // returns OK sees the selection.
            this._data = GetSpData();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCanel_Click(object sender, EventArgs e)
        {
            // Cancellation is only requested when the worker is running and accepts cancellation.
            // Setting DialogResult then closes the modal dialog either way.
            if (this.backgroundWorker1.IsBusy && this.backgroundWorker1.WorkerSupportsCancellation)//if the detection is running
            {
                this.backgroundWorker1.CancelAsync();
            }
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
