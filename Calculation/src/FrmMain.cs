/*
 * Hosts the main window. A toolbar swaps one of two user-control pages into panel1, opens the
 * serial port dialog, or picks the interface language. The page controls are created once in the
 * constructor and reused, so each page keeps its state between switches. Serial settings pass from
 * CSPAbstract into FrmConfigNew and are written back only when that dialog returns OK. Choosing a
 * different language stores the choice and restarts the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Calculation.SerialPort;
using Calculation.Utilities;
using Calculation.Properties;
using Calculation.Language;

namespace Calculation
{
    public partial class FrmMain : Form
    {             
         
        public FrmMain()
        {
            // Runs before InitializeComponent applies the form's localized resources.
            _language=new SLanguage();
            _language.ChangeCtrlLanguage();
            this.Text = Application.ProductName;
            InitializeComponent();
            string lan=LanguageOperate.ReadDefaultLanguage("Language");
            // Any stored value other than "CHS", including an empty one, checks the English item.
            if (lan == "CHS")
                tsmiChina.Checked = true;
            else tsmiEnglish.Checked = true;
            // The distributor page and its initializer share one Testdata, which
            // tsbPassword_Click fills through _ucInitialize before showing _ucPassword.
            _ucPriraVia = new UC_PriraVia();
            Testdata disData = new Testdata();
            _ucInitialize = new UC_Initialize(disData);
            _ucPassword = new UC_Password(disData);
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
        }

        UC_Initialize _ucInitialize;
        UC_Password _ucPassword;
        UC_PriraVia _ucPriraVia;
        List<Testdata> data;
        OperateToXML _OperateToXML;
        string _setPath = Application.StartupPath+"\\" +"Config";
        string _setName = "Device.xml";
        ComponentResourceManager _resources;
        SLanguage _language;

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            DefaultSelect();
        }

        private void tsbSerialport_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from the current CSPAbstract settings and given
            // CAutoSearch.Send as its auto-search delegate. CSPAbstract is only updated on an OK
            // result.
            FrmConfigNew frm = new FrmConfigNew(new FrmConfigNew.SpSetting()
            {
                PortName = CSPAbstract.SpSetting.PortName,
                BaudRate = CSPAbstract.SpSetting.BaudRate,
                Parity = CSPAbstract.SpSetting.Parity,
                StopBits = CSPAbstract.SpSetting.StopBits,
                DataBits = CSPAbstract.SpSetting.DataBits
            },new FrmConfigNew.AutoSearch(new CAutoSearch().Send));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CSPAbstract.SetProperty(frm.Data.PortName,
                    frm.Data.BaudRate, frm.Data.Parity,
                    frm.Data.DataBits, frm.Data.StopBits);
            }

        }

        private void tsbDefault_Click(object sender, EventArgs e)
        {
            DefaultSelect();
        }

        private void tsbPassword_Click(object sender, EventArgs e)
        {
            // GetData runs on every switch to the password page, before the page is shown.
            _ucInitialize.GetData();
            AddSubControl(_ucPassword);
            // The active page's button is drawn dark grey with white text. The other button uses
            // the same light grey as the page background, and DefaultSelect mirrors this.
            tsbPassword.BackColor = Color.FromArgb(255, 100, 100, 100);
            tsbPassword.ForeColor = Color.White;
            tsbDefault.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbDefault.ForeColor = Color.Black;
        }

        private void DefaultSelect()
        {
            AddSubControl(_ucPriraVia);
            tsbDefault.BackColor = Color.FromArgb(255, 100, 100, 100);
            tsbDefault.ForeColor = Color.White;
            tsbPassword.BackColor = Color.FromArgb(255, 240, 240, 240);
            tsbPassword.ForeColor = Color.Black;
        }

        private void AddSubControl(UserControl c)
        {
            c.BackColor = Color.FromArgb(255, 240, 240, 240);
            c.Dock = DockStyle.Fill;
            c.BorderStyle = BorderStyle.None;
            // Clearing first keeps exactly one page docked in the panel. Removed pages are not
            // disposed, which is why the same instances can be added again later.
            this.panel1.Controls.Clear();
            this.panel1.Controls.Add(c);
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // The y offset of the button height places the menu just below the toolbar button row.
            contextMenuStrip1.Show(toolStrip1,new Point(160,this.btnLanguage.Size.Height));
        }

        private void tsmiChina_Click(object sender, EventArgs e)
        {
            // Reselecting the current language does nothing. Otherwise the choice is saved and the
            // application restarts after the notice is confirmed.
            if (tsmiChina.Checked)
                return;
            if (MessageBox.Show(_resources.GetString("String64"), Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHS"), "Language");
                Application.Restart();
            }
        }

        private void tsmiEnglish_Click(object sender, EventArgs e)
        {
            // Same flow as tsmiChina_Click, storing the English code instead.
            if (tsmiEnglish.Checked)
                return;
            if (MessageBox.Show(_resources.GetString("String64"), Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-EN"), "Language");
                Application.Restart();
            }
        }
    }
}
