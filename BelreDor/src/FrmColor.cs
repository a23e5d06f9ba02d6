/*
 * Edits and sends the display colour settings held in a CParaLow_Data object: brightness, three
 * gain values, a red-green-blue colour-temperature triple and four stored light modes. Load copies
 * the object's values into the track bars. Each later user action writes control values back into
 * that same object through its setters and hands it to C_MethodUI to send. Closing the form writes
 * the object to an XML file. The isSend flag stays false until Load finishes, so radio handlers
 * that fire while the controls are filled do not send. The gain and colour-temperature groups
 * start hidden and a typed key sequence shows or hides them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;
using BelreDor.DAL.UI.ProtocolPatameter;

namespace BelreDor
{
    public partial class FrmColor : FrmDialog
    {
        /// <summary>
        /// Colour-temperature presets. GetTemperature(ETemperature) maps each one to an RGB triple,
        /// and the constructor stores these values as the radio buttons' tags so Load can find the
        /// button for a preset.
        /// </summary>
        private enum ETemperature
        {
            Custom,
            K2800,
            K3200,
            K4400,
            K5000,
            K5600,
            K6000,
            K6500,
            K9300,
        }
        /// <summary>
        /// Folder under the program's start-up directory where Savefile writes Device.xml; it is
        /// created when missing.
        /// </summary>
        private string _setPath = Application.StartupPath + "\\SetData";
        private string _setName = "Device.xml";
        /// <summary>
        /// Loaded from the ShowBoxLanguage resources in the constructor; it supplies the String31
        /// message shown when a send fails.
        /// </summary>
        private ComponentResourceManager _resources;
        /// <summary>
        /// Settings object passed in by the caller; this form reads it in Load and changes it in
        /// place before every send and before saving.
        /// </summary>
        CParaLow_Data SPdata;
        C_MethodUI _Send;
        /// <summary>
        /// False until Load completes and while btnDefault resets the controls; the radio
        /// CheckedChanged handlers send only when it is true.
        /// </summary>
        bool isSend;

        /// <summary>
        /// Upper limit for the three gain bars, enforced in their ValueChanged handlers; starts at
        /// 172 and becomes 255 after four presses of a zero key.
        /// </summary>
        int m_nCurrentGainMax;
        /// <summary>
        /// hide() runs right after InitializeComponent so the form opens compact, which matches the
        /// initial false value of visible. The designer gives the radio buttons string tags.
        /// Replacing them with ETemperature values lets Load match a button with
        /// item.Tag.Equals(t), because a string never equals an enum value.
        /// </summary>
        public FrmColor(CParaLow_Data spdata)
        {
          
            InitializeComponent();
            hide();
            _Send = new C_MethodUI();
            isSend = false;
            this.Text = Application.ProductName;
            rButUserColorT.Tag = ETemperature.Custom;
            rBut2800K.Tag = ETemperature.K2800;
            rBut3200K.Tag = ETemperature.K3200;
            rBut4400K.Tag = ETemperature.K4400;
            rBut5000K.Tag = ETemperature.K5000;
            rBut5600K.Tag = ETemperature.K5600;
            rBut6000K.Tag = ETemperature.K6000;
            rBut6500K.Tag = ETemperature.K6500;
            rBut9300K.Tag = ETemperature.K9300;
            SPdata = spdata;
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
           m_nCurrentGainMax = 172;
        }
        /// <summary>
        /// Copies every control value into SPdata, sends the whole colour protocol and shows the
        /// String31 message if the send reports failure; isOld is not read. Brightness is read from
        /// the label, which shows the bar value plus one, so subtracting one restores it: bar 254
        /// shows "255" and sends 254.
        /// </summary>
        private bool Send(bool isOld)
        {
            SPdata.SetLight((byte)(Convert.ToInt32(lblLight.Text) - 1));
            SPdata.SetLock(cboxLink.Checked);
            SPdata.SetPhyAddress((byte)tBarRed.Value);
            // Green and blue gains are sent together as a two-byte array, green first.
            byte[] singleP = { (byte)(tBarGreen.Value), (byte)(tBarBlue.Value) };
            SPdata.SetSingleLineP(singleP);
            SPdata.SetTemperatureRed((byte)(barRed.Value));
            SPdata.SetTemperatrueGrn((byte)(barGreen.Value));
            SPdata.SetTemperatrueBlu((byte)(barBlue.Value));
            bool bret = _Send.SendColorProtocol(SPdata);
            if (!bret)
            {
                MessageBox.Show(_resources.GetString("String31"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            return bret;
        }
        /// <summary>
        /// Writes SPdata as XML to SetData\Device.xml, creating the folder first if it does not
        /// exist.
        /// </summary>
        private bool Savefile()
        {
            bool bret = false;
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            CUtilities.SaveToXml(_setPath + "\\" + _setName, SPdata);
            return bret;
        }
        private void FrmColor_Load(object sender, EventArgs e)
        {
            // The designer limits this bar to 15. The maximum must be raised before Value is set,
            // because TrackBar throws when Value lies outside Minimum to Maximum.
            hbarLight.Maximum = 255;
            hbarLight.Value = SPdata.Light;
            // ValueChanged fires only when the value actually changes. The handlers are therefore
            // called directly, so the labels and text boxes are filled even when the stored value
            // equals the bar's default of zero.
            hbarLight_ValueChanged(sender,e);
                hbarAmp_set.Value =SPdata.PhyAddress;
                hbarAmp_set_ValueChanged(sender, e);

                // Assigning a gain runs its ValueChanged handler, which clamps it to
                // m_nCurrentGainMax; a stored 200 is shown as 172 until the limit is raised.
                tBarRed.Value = SPdata.m_phyAddress;
                tBarRed_ValueChanged(sender, e);
                tBarGreen.Value = SPdata.m_singleLineP[0];
                tBarGreen_ValueChanged(sender, e);
                tBarBlue.Value = SPdata.m_singleLineP[1];
                tBarBlue_ValueChanged(sender, e);


            ETemperature t = GetTemperature(SPdata.TemperatureRed, SPdata.TemperatrueGrn, SPdata.TemperatrueBlu);
            if (t == ETemperature.Custom)
            {
                // Checking the custom button runs its handler, which sets the bars to white. The
                // stored values are assigned afterwards so they take effect. isSend is still false
                // here, so nothing is sent.
                rButUserColorT.Checked = true;
                barRed.Value = SPdata.TemperatureRed;
                barGreen.Value = SPdata.TemperatrueGrn;
                barBlue.Value = SPdata.TemperatrueBlu;
            }
            else
            {
                RadioButton rb;
                // Finds the radio button whose enum tag equals the matched preset. Checking it
                // runs that preset's handler, which moves the bars to the preset's triple.
                foreach (Control item in groupBox2.Controls)
                {
                    if (item.Tag != null && item.Tag.Equals(t) && item.GetType() == typeof(RadioButton))
                    {
                        rb = item as RadioButton;
                        rb.Checked = true;
                        break;
                    }
                }
            }
            // From here on, choosing a preset sends at once.
            isSend = true;
        }
        /// <summary>
        /// Compares the triple with each preset in enum order and returns the first match, or
        /// Custom when none matches. Example: 255, 205, 195 equals the K3200 entry, so the 3200K
        /// button is checked on load; 255, 210, 195 matches nothing and yields Custom.
        /// </summary>
        private ETemperature GetTemperature(int r, int g, int b)
        {
            Color color = Color.FromArgb(r, g, b);
            foreach (ETemperature item in Enum.GetValues(typeof(ETemperature)))
            {
                if (color == GetTemperature(item))
                {
                    return item;
                }
            }
            return ETemperature.Custom;
        }

        /// <summary>
        /// Fixed RGB triple for each preset; Custom and any unlisted value give white. The same
        /// table drives both load-time matching and the bar values the radio handlers set, so
        /// changing an entry changes both.
        /// </summary>
        private Color GetTemperature(ETemperature k)
        {
            switch (k)
            {
                case ETemperature.Custom:
                    return Color.FromArgb(255, 255, 255);
                case ETemperature.K2800:
                    return Color.FromArgb(255, 200, 195);
                case ETemperature.K3200:
                    return Color.FromArgb(255, 205, 195);
                case ETemperature.K4400:
                    return Color.FromArgb(255, 220, 215);
                case ETemperature.K5000:
                    return Color.FromArgb(255, 255, 204);
                case ETemperature.K5600:
                    return Color.FromArgb(255, 240, 225);
                case ETemperature.K6000:
                    return Color.FromArgb(255, 255, 222);
                case ETemperature.K6500:
                    return Color.FromArgb(255, 255, 230);
                case ETemperature.K9300:
                    return Color.FromArgb(230, 255, 255);
                default:
                    return Color.FromArgb(255, 255, 255);
            }
        }
        /// <summary>
        /// Shows the bar value plus one; Send and hbarLight_MouseUp subtract the one again when
        /// they read the label.
        /// </summary>
        private void hbarLight_ValueChanged(object sender, EventArgs e)
        {
            lblLight.Text = (hbarLight.Value+1).ToString();
        }
        private void hbarAmp_set_ValueChanged(object sender, EventArgs e)
        {
            lblAmp_set.Text = (hbarAmp_set.Value+1).ToString();
        }

        /// <summary>
        /// Only copies the value into the read-only box; the device is updated when the mouse is
        /// released, in barRed_MouseUp.
        /// </summary>
        private void barRed_ValueChanged(object sender, EventArgs e)
        {
            txtRed.Text = barRed.Value.ToString();
        }

        private void barGreen_ValueChanged(object sender, EventArgs e)
        {
            txtGreen.Text = barGreen.Value.ToString();
        }

        private void barBlue_ValueChanged(object sender, EventArgs e)
        {
            txtBlue.Text = barBlue.Value.ToString();
        }

        /// <summary>
        /// CheckedChanged fires for the button losing the check and for the one gaining it. Each
        /// handler sets the bars to its own preset, but only the button now checked sends, and only
        /// after Load has set isSend.
        /// </summary>
        private void rButUserColorT_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.Custom);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;

            if (rButUserColorT.Checked && isSend)
            {
                Send(false);
            }

        }

        /// <summary>
        /// Same pattern as the custom handler, with the 9300K triple 230, 255, 255.
        /// </summary>
        private void rBut9300K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K9300);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;

            if (rBut9300K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut6500K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K6500);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;

            if (rBut6500K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut5000K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K5000);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut5000K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut3200K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K3200);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut3200K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut4400K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K4400);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut4400K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut5600K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K5600);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut5600K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut6000K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K6000);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut6000K.Checked && isSend)
            {
                Send(false);
            }
        }

        private void rBut2800K_CheckedChanged(object sender, EventArgs e)
        {
            Color color = GetTemperature(ETemperature.K2800);
            barRed.Value = color.R;
            barGreen.Value = color.G;
            barBlue.Value = color.B;
            if (rBut2800K.Checked && isSend)
            {
                Send(false);
            }
        }
        /// <summary>
        /// Handles the Click event of the btnSend control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            Send(false);
        }

        /// <summary>
        /// Sends only the brightness, not the full colour protocol. The designer also wires
        /// hbarAmp_set's MouseUp here, so releasing that bar sends the value from lblLight, not
        /// from hbarAmp_set.
        /// </summary>
        private void hbarLight_MouseUp(object sender, MouseEventArgs e)
        {
            SPdata.SetLight((byte)(Convert.ToInt32(lblLight.Text) - 1));
            if (!_Send.SendSingleLight(SPdata))
            {
                MessageBox.Show(_resources.GetString("String31"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
        /// <summary>
        /// Handles the FormClosing event of the FrmColor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void FrmColor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves SPdata as it stands. Control values reach SPdata only through the send paths,
            // so a bar changed without a send is not saved.
            Savefile();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // isSend is cleared so the custom radio's handler does not send by itself. The one
            // Send below then transmits white, the three gains at 172 and brightness 255 together.
            isSend = false;
            // If the custom button is already checked, CheckedChanged does not fire and the colour
            // bars keep their current values.
            rButUserColorT.PerformClick();
            tBarRed.Value = 172;
            tBarGreen.Value = 172;
            tBarBlue.Value = 172;
            // Brightness 255 shows as "256", so Send passes 255.
            hbarLight.Value = 255;
            Send(false);
            isSend = true;
        }

        private void hbarAmp_set_MouseEnter(object sender, EventArgs e)
        {
            lblExplain.Visible = true;
        }

        private void hbarAmp_set_MouseLeave(object sender, EventArgs e)
        {
            lblExplain.Visible = false;
        }
        private int My_PassCount = 0;
        private int MyPassCount1 = 0;
        bool visible;
        /// <summary>
        /// Typing Y, D, E, A in order shows or hides the advanced gain and colour groups. A key out
        /// of order resets the sequence. The counter stays at 3 after A, so further presses of A
        /// keep toggling. keyData includes modifiers, so Shift+Y counts as a different key and
        /// resets both counters.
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
                    {
                        My_PassCount = 2;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.E:
                    if (My_PassCount == 2)
                    {
                        My_PassCount = 3;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.A:
                    if (My_PassCount == 3)
                    {
                        if (visible)
                        {
                            visible = false;
                            hide();
                        }
                        else
                        {
                            visible = true;
                            show();
                        }

                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                // Top-row and keypad zeros count together. On the fourth press the gain limit
                // becomes 255 for the life of the form; later presses leave it there. Only keys
                // other than Y, D, E, A and the zeros reset this count.
                case Keys.D0:
                    MyPassCount1++;
                    if (MyPassCount1 == 4)
                    {
                        m_nCurrentGainMax = 255;
                    }
                    break;
                case Keys.NumPad0:
                    MyPassCount1++;
                    if (MyPassCount1 == 4)
                    {
                        m_nCurrentGainMax = 255;
                    }
                    break;
                default:
                    My_PassCount = 0;
                    MyPassCount1 = 0;
                    break;
            }
            // The key always goes on to base handling, so these keys are not swallowed.
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Hides the two advanced groups, moves the explanation label and default button up and
        /// shrinks the form by 325 pixels. show() reverses each step, so the two must alternate;
        /// the visible flag in ProcessDialogKey keeps them in turn.
        /// </summary>
        private void hide()
        {
            groupBox3.Visible=false;
            groupBox2.Visible=false;
            lblExplain.Location = new System.Drawing.Point(34, (200));
            btnDefault.Location = new System.Drawing.Point(327, (200));
            Height -= 325; 
        }
        private void show()
        {
            groupBox3.Visible = true;
            groupBox2.Visible = true;
            lblExplain.Location = new System.Drawing.Point(34, (528));
            btnDefault.Location = new System.Drawing.Point(327, (528));
            Height += 325; 
        }
        /// <summary>
        /// The four mode buttons pass indexes 0 to 3, which match the four-entry arrays that
        /// SendMode creates.
        /// </summary>
        private void btnMode1_Click(object sender, EventArgs e)
        {
            SendMode(0);
        }

        private void btnMode2_Click(object sender, EventArgs e)
        {
            SendMode(1);
        }

        private void btnMode3_Click(object sender, EventArgs e)
        {
            SendMode(2);
        }

        private void btnMode4_Click(object sender, EventArgs e)
        {
            SendMode(3);
        }
        private bool SendMode(int index)
        {
            // A product whose light modes were never set (the new-project wizard adds none) gets
            // the four default modes, as FrmProductModel fills them.
            while (SPdata.lightmode.Count <= SPdata.SelectIndex)
            {
                BelreDor.DAL.UI.CLightMode[] array = new BelreDor.DAL.UI.CLightMode[4];
                for (int j = 0; j < 4; j++)
                {
                    array[j] = new BelreDor.DAL.UI.CLightMode();
                }
                SPdata.lightmode.Add(array);
            }

            // Assigning the gains runs their ValueChanged clamps, so the bars can show less than
            // the stored mode value.
            tBarRed.Value = SPdata.lightmode[SPdata.SelectIndex][index].electricR;
            tBarGreen.Value = SPdata.lightmode[SPdata.SelectIndex][index].electricG;
            tBarBlue.Value = SPdata.lightmode[SPdata.SelectIndex][index].electricB;

            barRed.Value = SPdata.lightmode[SPdata.SelectIndex][index].colorR;
            barGreen.Value = SPdata.lightmode[SPdata.SelectIndex][index].colorG;
            barBlue.Value = SPdata.lightmode[SPdata.SelectIndex][index].colorB;


            // Unlike Send, this reads brightness straight from the bar value, which equals the
            // label minus one, so both paths send the same number.
            SPdata.SetLight((byte)hbarLight.Value);
            // A stored link of 0 turns the lock on; any other value turns it off.
            if (SPdata.lightmode[SPdata.SelectIndex][index].link == 0)
            {
                SPdata.SetLock(true);
            }
            else
            {
                SPdata.SetLock(false);
            }

            // The values sent come from the stored mode, not from the controls, so a gain above
            // the current limit is sent as stored.
            SPdata.SetPhyAddress((byte)(SPdata.lightmode[SPdata.SelectIndex][index].electricR));
            byte[] singleP = { (byte)(SPdata.lightmode[SPdata.SelectIndex][index].electricG), (byte)(SPdata.lightmode[SPdata.SelectIndex][index].electricB) };
            SPdata.SetSingleLineP(singleP);
            SPdata.SetTemperatureRed((byte)(SPdata.lightmode[SPdata.SelectIndex][index].colorR));
            SPdata.SetTemperatrueGrn((byte)(SPdata.lightmode[SPdata.SelectIndex][index].colorG));
            SPdata.SetTemperatrueBlu((byte)(SPdata.lightmode[SPdata.SelectIndex][index].colorB));

            // Colour settings are sent first, then the mode's gamma through a separate lookup
            // protocol.
            _Send.SendColorProtocol(SPdata);
            _Send.SendLookupProtocol(SPdata.lightmode[SPdata.SelectIndex][index].gamma);

            return true;
        }

        /// <summary>
        /// With link checked, the green and blue bars are disabled and follow red: releasing red at
        /// 150 sets all three gains to 150 before the one send.
        /// </summary>
        private void tBarRed_MouseUp(object sender, MouseEventArgs e)
        {
            tbxRed.Text = tBarRed.Value.ToString();
            if (cboxLink.Checked)
            {
                tBarGreen.Value = tBarRed.Value;
                tbxGreen.Text = tBarGreen.Value.ToString();
                tBarBlue.Value = tBarRed.Value;
                tbxBlue.Text = tBarBlue.Value.ToString();
            }
            Send(false);
        }

        private void tBarGreen_MouseUp(object sender, MouseEventArgs e)
        {
            tbxGreen.Text = tBarGreen.Value.ToString();
            Send(false);
        }

        private void tBarBlue_MouseUp(object sender, MouseEventArgs e)
        {
            tbxBlue.Text = tBarBlue.Value.ToString();
            Send(false);
        }

        /// <summary>
        /// Only enables or disables the green and blue bars. It copies and sends nothing; the copy
        /// happens on the next release of the red bar.
        /// </summary>
        private void cboxLink_CheckedChanged(object sender, EventArgs e)
        {
            if (cboxLink.Checked)
            {
                tBarGreen.Enabled = false;
                tBarBlue.Enabled = false;
            }
            else
            {
                tBarGreen.Enabled = true;
                tBarBlue.Enabled = true;
            }
        }

        /// <summary>
        /// Setting Value here raises ValueChanged again with the clamped value, which then passes
        /// the check. Dragging to 200 with the limit at 172 snaps back to 172.
        /// </summary>
        private void tBarRed_ValueChanged(object sender, EventArgs e)
        {
            if (tBarRed.Value > m_nCurrentGainMax)
            {
                tBarRed.Value = m_nCurrentGainMax;
            }
            tbxRed.Text = tBarRed.Value.ToString();
        }

        private void tBarGreen_ValueChanged(object sender, EventArgs e)
        {
            if (tBarGreen.Value > m_nCurrentGainMax)
            {
                tBarGreen.Value = m_nCurrentGainMax;
            }     
            tbxGreen.Text = tBarGreen.Value.ToString();
        }

        private void tBarBlue_ValueChanged(object sender, EventArgs e)
        {
            if (tBarBlue.Value > m_nCurrentGainMax)
            {
                tBarBlue.Value = m_nCurrentGainMax;
            }
            tbxBlue.Text = tBarBlue.Value.ToString();
        }

        /// <summary>
        /// Sends only the changed colour channel through SendSingleColor. The preset radio is not
        /// updated, so the checked preset can differ from the bars.
        /// </summary>
        private void barRed_MouseUp(object sender, MouseEventArgs e)
        {
            SPdata.SetTemperatureRed((byte)barRed.Value);
            _Send.SendSingleColor(SPdata);
        }

        private void barGreen_MouseUp(object sender, MouseEventArgs e)
        {
            SPdata.SetTemperatrueGrn((byte)barGreen.Value);
            _Send.SendSingleColor(SPdata);
        }

        private void barBlue_MouseUp(object sender, MouseEventArgs e)
        {
            SPdata.SetTemperatrueBlu((byte)barBlue.Value);
            _Send.SendSingleColor(SPdata);
        }
    }
}
