/*
 * Edits the four records of one light mode, working on copies instead of the records themselves.
 * getData copies each record's brightness, electric R/G/B, color R/G/B, link flag and gamma into
 * parallel four-slot arrays. The checked radio button picks the slot that setData shows. Releasing
 * a slider stores its value in that slot, and Send pushes the slot's values through SPdata to
 * SendColorProtocol as a live preview. Only btnEnsure_Click copies the arrays back into the
 * records.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    public partial class FrmColorSet : FrmDialog
    {
        // Fields
        private ComponentResourceManager _resources;
        private IContainer components;
        /// <summary>
        /// The array taken from data.lightmode for the chosen index, so it is the caller's array;
        /// writes into it on OK are visible through the caller's data.
        /// </summary>
        private CLightMode[] modedata;
        /// <summary>
        /// The whole protocol object from the caller, which Send fills with the current slot's
        /// values before each transmission.
        /// </summary>
        private BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data SPdata;
        private TrackBar tbarRed;
        private TrackBar tbarBlue;
        private Label label2;
        private TextBox txtGreenc;
        private TrackBar tbarGreen;
        private TextBox txtRedc;
        private RadioButton rbtMode4;
        private RadioButton rbtMode3;
        private RadioButton rbtMode2;
        private RadioButton rbtMode1;
        private GroupBox groupBox3;
        private LinkLabel lblAdvanced;
        private GroupBox groupBox4;
        private Label label3;
        private Label lblWarn;
        private TextBox txtBluec;
        private CheckBox cboxLink;
        private Label label5;
        private Label label6;
        private GroupBox groupBox2;
        private TrackBar barRed;
        private TrackBar barBlue;
        private Label label4;
        private TextBox txtGreen;
        private TrackBar barGreen;
        private TextBox txtBlue;
        private TextBox txtRed;
        private TrackBar tbarLight;
        private TextBox txtLight;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Label label1;
        private Button btnEnsure;
        private C_MethodUI _Send;
        /// <summary>
        /// Working copies indexed by slot 0..3, filled by getData; the sliders and Send read and
        /// write these arrays, not modedata.
        /// </summary>
        private int[] light;
        private int[] red;
        private int[] green;
        private int[] blue;
        private int[] colorred;
        private int[] colorgreen;
        private int[] colorblue;
        /// <summary>
        /// A slot value of 0 means green and blue follow red (box ticked, lock on); cboxLink writes
        /// 1 when unticked.
        /// </summary>
        private int[] link;
        private string[] gamma;
        /// <summary>
        /// The slot picked by the checked radio button; every slider handler and Send index the
        /// arrays with it.
        /// </summary>
        private int modeIndex;

        // Methods

        public FrmColorSet(BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data data,int _index)
        {
            this.InitializeComponent();
            base.Text = Application.ProductName;
            this._resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            this.modedata = data.lightmode[_index];
            this.SPdata = data;
            this._Send = new C_MethodUI();
            // Must run before Load, because Load checks rbtMode1, which calls setData on these
            // arrays.
            this.getData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only sets the result, so modedata keeps its loaded values; settings already
            // transmitted by Send are not reverted here.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnEnsure_Click(object sender, EventArgs e)
        {
            // Writes back all four slots, including modes never selected, which receive their
            // loaded values again.
            for (int i = 0; i < 4; i++)
            {
                this.modedata[i].gamma = this.gamma[i];
                this.modedata[i].electricR = this.red[i];
                this.modedata[i].electricG = this.green[i];
                this.modedata[i].electricB = this.blue[i];
                this.modedata[i].colorR = this.colorred[i];
                this.modedata[i].colorG = this.colorgreen[i];
                this.modedata[i].colorB = this.colorblue[i];
                this.modedata[i].light = this.light[i];
                this.modedata[i].link = this.link[i];
            }
            base.DialogResult = DialogResult.OK;
        }

        private void cboxLink_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when setData changes Checked, so switching slots re-stores the same flag
            // and matches the green and blue bars' enabled state to it.
            if (this.cboxLink.Checked)
            {
                this.link[this.modeIndex] = 0;
                this.barGreen.Enabled = false;
                this.barBlue.Enabled = false;
            }
            else
            {
                this.link[this.modeIndex] = 1;
                this.barGreen.Enabled = true;
                this.barBlue.Enabled = true;
            }
        }

        private void FrmColorSet_Load(object sender, EventArgs e)
        {
            // Runs rbtMode_CheckedChanged for Tag "0", so slot 0 is shown first.
            this.rbtMode1.Checked = true;
        }

        private void getData()
        {
            this.light = new int[4];
            this.red = new int[4];
            this.green = new int[4];
            this.blue = new int[4];
            this.colorred = new int[4];
            this.colorgreen = new int[4];
            this.colorblue = new int[4];
            this.link = new int[4];
            this.gamma = new string[4];
            // Assumes modedata has at least four entries; a shorter array throws
            // IndexOutOfRangeException here.
            for (int i = 0; i < 4; i++)
            {
                this.light[i] = this.modedata[i].light;
                this.red[i] = this.modedata[i].electricR;
                this.green[i] = this.modedata[i].electricG;
                this.blue[i] = this.modedata[i].electricB;
                this.colorred[i] = this.modedata[i].colorR;
                this.colorgreen[i] = this.modedata[i].colorG;
                this.colorblue[i] = this.modedata[i].colorB;
                this.link[i] = this.modedata[i].link;
                this.gamma[i] = this.modedata[i].gamma;
            }
        }

        

        private void lblAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The modal dialog starts from this slot's gamma, and gammadata is stored after it
            // returns; gamma is never transmitted by Send, only written back on OK.
            FrmLookUpTableAdvanced frmAdvanced = new FrmLookUpTableAdvanced(this.gamma[this.modeIndex]);
            frmAdvanced.ShowDialog();
            this.gamma[this.modeIndex] = frmAdvanced.gammadata;
        }

        private void rbtMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            // Tags "0" to "3" map rbtMode1 to rbtMode4 onto slots 0 to 3; for example, rbtMode3
            // has Tag "2" and selects slot 2.
            int index = Convert.ToInt16(btn.Tag);
            // CheckedChanged fires for the button losing its check as well; only the newly checked
            // one switches the slot.
            if (btn.Checked)
            {
                this.modeIndex = index;
                this.setData(this.modeIndex);
            }
        }

        private void Send()
        {
            if (this.link[this.modeIndex] == 0)
            {
                this.SPdata.SetLock(true);
            }
            else
            {
                this.SPdata.SetLock(false);
            }
            // Casting to byte fits because every slider is limited to 0..255.
            this.SPdata.SetLight((byte)this.light[this.modeIndex]);
            // Red is passed to SetPhyAddress, while green and blue go together, in that order, as
            // a two-byte array to SetSingleLineP.
            this.SPdata.SetPhyAddress((byte)this.red[this.modeIndex]);
            byte[] b = new byte[] { (byte)this.green[this.modeIndex], (byte)this.blue[this.modeIndex] };
            this.SPdata.SetSingleLineP(b);
            this.SPdata.SetTemperatureRed((byte)this.colorred[this.modeIndex]);
            this.SPdata.SetTemperatrueGrn((byte)this.colorgreen[this.modeIndex]);
            this.SPdata.SetTemperatrueBlu((byte)this.colorblue[this.modeIndex]);
            // The protocol is sent only after all setters have run, so one transmission carries
            // the complete slot.
            this._Send.SendColorProtocol(this.SPdata);
        }

        private void setData(int index)
        {
            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum 0 to Maximum 255,
            // so every loaded value must lie in that range.
            this.tbarLight.Value = this.light[index];
            this.txtLight.Text = this.light[index].ToString();
            this.barRed.Value = this.red[index];
            this.txtRed.Text = this.red[index].ToString();
            this.barGreen.Value = this.green[index];
            this.txtGreen.Text = this.green[index].ToString();
            this.barBlue.Value = this.blue[index];
            this.txtBlue.Text = this.blue[index].ToString();
            this.tbarRed.Value = this.colorred[index];
            this.txtRedc.Text = this.colorred[index].ToString();
            this.tbarGreen.Value = this.colorgreen[index];
            this.txtGreenc.Text = this.colorgreen[index].ToString();
            this.tbarBlue.Value = this.colorblue[index];
            this.txtBluec.Text = this.colorblue[index].ToString();
            // Changing Checked triggers cboxLink_CheckedChanged, which enables or disables the
            // green and blue bars for this slot.
            if (this.link[index] == 0)
            {
                this.cboxLink.Checked = true;
            }
            else
            {
                this.cboxLink.Checked = false;
            }
        }

        /// <summary>
        /// Each color-temperature bar acts only on mouse release: it updates its text box and slot,
        /// then sends.
        /// </summary>
        private void tbarBlue_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtBluec.Text = this.tbarBlue.Value.ToString();
            this.colorblue[this.modeIndex] = this.tbarBlue.Value;
            this.Send();
        }

        private void tbarGreen_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtGreenc.Text = this.tbarGreen.Value.ToString();
            this.colorgreen[this.modeIndex] = this.tbarGreen.Value;
            this.Send();
        }

        private void tbarLight_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtLight.Text = this.tbarLight.Value.ToString();
            this.light[this.modeIndex] = this.tbarLight.Value;
            this.Send();
        }

        private void tbarRed_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtRedc.Text = this.tbarRed.Value.ToString();
            this.colorred[this.modeIndex] = this.tbarRed.Value;
            this.Send();
        }

        /// <summary>
        /// When linked, green and blue copy red. For example, releasing red at 120 sets both bars,
        /// boxes and array slots to 120, and one Send carries all three.
        /// </summary>
        private void barRed_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtRed.Text = this.barRed.Value.ToString();
            this.red[this.modeIndex] = this.barRed.Value;
            if (this.link[this.modeIndex] == 0)
            {
                this.barGreen.Value = this.barRed.Value;
                this.txtGreen.Text = this.barGreen.Value.ToString();
                this.green[this.modeIndex] = this.barGreen.Value;
                this.barBlue.Value = this.barRed.Value;
                this.txtBlue.Text = this.barBlue.Value.ToString();
                this.blue[this.modeIndex] = this.barBlue.Value;
            }
            this.Send();
        }

        /// <summary>
        /// While linked this bar is disabled by cboxLink_CheckedChanged, so this handler then gets
        /// no mouse events.
        /// </summary>
        private void barGreen_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtGreen.Text = this.barGreen.Value.ToString();
            this.green[this.modeIndex] = this.barGreen.Value;
            this.Send();
        }

        private void barBlue_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtBlue.Text = this.barBlue.Value.ToString();
            this.blue[this.modeIndex] = this.barBlue.Value;
            this.Send();
        }
    }
}
