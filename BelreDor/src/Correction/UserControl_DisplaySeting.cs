/*
 * Edits a DCorrectionSetting through radio buttons and text boxes, then sends it through an
 * ICorrection on a background worker. On load, each stored byte is shown by filling the module
 * text boxes and checking the radio button whose Tag matches. The Checked and TextChanged events
 * this raises run the same handlers a user edit would, and they write the values back into the
 * shared _BCorrectionSetting. Each radio group has one handler that maps the sender's Tag to a
 * byte code, and every text box goes through ModuleChange. The send button hands that same object
 * to backgroundWorker1, whose DoWork passes it to ICorrection.CorrectionSetting.
 */
#region 命名空间
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.Interface;
using BelreDor.DAL.UI.CorrectionData;
#endregion

namespace BelreDor.Correction
{
    public partial class UserControl_DisplaySeting : UserControl
    {
        /// <summary>
        /// The one settings object every handler edits in place; BtnSend_Click passes this same
        /// reference as the worker argument.
        /// </summary>
        DCorrectionSetting _BCorrectionSetting = new DCorrectionSetting();   
        ICorrection _Icorrection;
 
        /// <summary>
        /// Only stores the dependency; the Load handler wired in InitializeComponent reads
        /// _BCorrectionSetting later, when the control is first shown.
        /// </summary>
        public UserControl_DisplaySeting(ICorrection icorrection)
        {
            _Icorrection = icorrection;
            InitializeComponent();
            
        }

        private void UserControl_DisplaySeting_Load(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged, so each line also runs ModuleChange, which parses
            // the text and stores it back into the same field.
            BegModuleCol.Text = _BCorrectionSetting.BegModuleCol.ToString();
            BegModuleRow.Text = _BCorrectionSetting.BegModuleRow.ToString();
            EndModuleCol.Text = _BCorrectionSetting.EndModuleCol.ToString();
            EndModuleRow.Text = _BCorrectionSetting.EndModuleRow.ToString();

            // Code 0 selects SwithOff and 1 selects SwithNo; any other value checks nothing in
            // that group.
            byte _Correction = _BCorrectionSetting.Correction;
            switch (_Correction)
            {
                case 0:
                    ClickRadioButton(this, "SwithOff");
                    break;
                case 1:
                    ClickRadioButton(this, "SwithNo");
                    break;
                default:
                    break;
            }
            // Only 0, 50 and 100 select a button; a stored 75, for example, leaves the brightness
            // group with nothing checked.
            byte _IntensityPercent = _BCorrectionSetting.IntensityPercent;
            switch (_IntensityPercent)
            {
                case 0:
                    ClickRadioButton(this, "LightOff");
                    break;
                case 50:
                    ClickRadioButton(this, "Light50");
                    break;
                case 100:
                    ClickRadioButton(this, "Light100");
                    break;
                default:
                    break;
            }
            // Codes 0 to 7 follow the same order as the mapping in Black_CheckedChanged, so the
            // two must change together.
            byte _color= _BCorrectionSetting.Color;
            switch (_color)
            {
                case 0:
                    ClickRadioButton(this, "Black");
                    break;
                case 1:
                    ClickRadioButton(this, "Red");
                    break;
                case 2:
                    ClickRadioButton(this, "Green");
                    break;
                case 3:
                    ClickRadioButton(this, "Blue");
                    break;
                case 4:
                    ClickRadioButton(this, "White");
                    break;
                case 5:
                    ClickRadioButton(this, "Yellow");
                    break;
                case 6:
                    ClickRadioButton(this, "Cyan");
                    break;
                case 7:
                    ClickRadioButton(this, "Magenta"); 
                    break;
                default:
                    break;
            }
            // Code 3 looks for Tag "ModuleDots", which belongs to the radio button named dots.
            byte _pattern = _BCorrectionSetting.Pattern;
            switch (_pattern)
            {
                case 0:
                    ClickRadioButton(this, "All"); 
                    break;
                case 1:
                    ClickRadioButton(this, "Odd"); 
                    break;
                case 2:
                    ClickRadioButton(this, "Even"); 
                    break;
                case 3:
                    ClickRadioButton(this, "ModuleDots"); 
                    break;
                default:
                    break;
            }  
        }

        /// <summary>
        /// Depth-first search from con that checks every RadioButton whose Tag string equals type.
        /// Any other control with children is searched recursively, which reaches buttons nested in
        /// group boxes. The type test is exact, so a subclass of RadioButton would be searched as a
        /// container and never checked itself.
        /// </summary>
        private void ClickRadioButton(Control con ,string type)
        {
           if(con.GetType()== typeof(RadioButton))
           {
               RadioButton radioButton = con as RadioButton;
               if (radioButton.Tag.ToString() == type )
               { 
                   radioButton.Checked = true;
               }
           }
           else if (con.Controls.Count > 0)
           {
               foreach (Control c in con.Controls)
               {
                   ClickRadioButton(c, type);
               }
           }

        }

        /// <summary>
        /// Stores the text as a byte in the field picked by type ("BegCol", "BegRow", "EndCol" or
        /// "EndRow"); any other type stores nothing. For example, "12" stores 12. "300", "-5",
        /// "abc" and empty text are reset to "0". That assignment raises TextChanged again,
        /// re-enters here with "0", and so stores 0.
        /// </summary>
        private void ModuleChange(object obj ,string type)
        {
            TextBox txt=obj as TextBox;
            int num;
            if (txt.Text !=string.Empty && int.TryParse(txt.Text, out num))
            {
                // The range matches a byte, so byte.Parse below cannot overflow.
                if (num >= 0 && num<=255)
                {
                    if (type == "BegCol")
                    {
                        _BCorrectionSetting.BegModuleCol = byte.Parse(txt.Text);
                    }
                    if (type == "BegRow")
                    {
                        _BCorrectionSetting.BegModuleRow = byte.Parse(txt.Text);
                    }
                    if (type == "EndCol")
                    {
                        _BCorrectionSetting.EndModuleCol = byte.Parse(txt.Text);
                    }
                    if (type == "EndRow")
                    {
                        _BCorrectionSetting.EndModuleRow = byte.Parse(txt.Text);
                    }
                }
                else
                {
                    txt.Text = "0";
                }
            }
            else
            {
                txt.Text = "0";
            }
        }

        private void BegModuleCol_TextChanged(object sender, EventArgs e)
        {
            ModuleChange(sender, "BegCol");
        }

        private void BegModuleRow_TextChanged(object sender, EventArgs e)
        {
            ModuleChange(sender, "BegRow");
        }

        private void EndModuleCol_TextChanged(object sender, EventArgs e)
        {
            ModuleChange(sender, "EndCol");
        }

        private void EndModuleRow_TextChanged(object sender, EventArgs e)
        {
            ModuleChange(sender, "EndRow");
        }

        /// <summary>
        /// The Tag of the sender decides the code, not its Checked state. CheckedChanged is raised
        /// for a button that becomes checked and for one that becomes unchecked, and each call
        /// writes the sender's own code.
        /// </summary>
        private void SwithNo_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Tag.ToString() == "SwithOff")
            {
                _BCorrectionSetting.Correction = 0;
            }
            else if ((sender as Control).Tag.ToString() == "SwithNo")
            {
                _BCorrectionSetting.Correction = 1;
            }
        }

        /// <summary>
        /// Tags map to the percentages 0, 50 and 100, the same three values the Load switch
        /// recognises.
        /// </summary>
        private void LightOff_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton.Tag.ToString() == "LightOff")
            {
                _BCorrectionSetting.IntensityPercent = 0;
            }
            else if (radioButton.Tag.ToString() == "Light50")
            {
                _BCorrectionSetting.IntensityPercent = 50;
            }
            else if (radioButton.Tag.ToString() == "Light100")
            {
                _BCorrectionSetting.IntensityPercent = 100;
            }
        }

        /// <summary>
        /// Inverse of the colour switch in Load; for example, Tag "Blue" writes 3, and Load turns 3
        /// back into the Blue button.
        /// </summary>
        private void Black_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton.Tag.ToString() == "Black")
            {
                _BCorrectionSetting.Color = 0;
            }
            else if (radioButton.Tag.ToString() == "Red")
            {
                _BCorrectionSetting.Color = 1;
            }
            else if (radioButton.Tag.ToString() == "Green")
            {
                _BCorrectionSetting.Color = 2;
            }
            else if (radioButton.Tag.ToString() == "Blue")
            {
                _BCorrectionSetting.Color = 3;
            }
            else if (radioButton.Tag.ToString() == "White")
            {
                _BCorrectionSetting.Color = 4;
            }
            else if (radioButton.Tag.ToString() == "Yellow")
            {
                _BCorrectionSetting.Color = 5;
            }
            else if (radioButton.Tag.ToString() == "Cyan")
            {
                _BCorrectionSetting.Color = 6;
            }
            else if (radioButton.Tag.ToString() == "Magenta")
            {
                _BCorrectionSetting.Color = 7;
            }
        }

        /// <summary>
        /// Tags "All", "Odd", "Even" and "ModuleDots" write 0 to 3, matching the pattern switch in
        /// Load.
        /// </summary>
        private void All_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton.Tag.ToString() == "All")
            {
                _BCorrectionSetting.Pattern = 0;
            }
            else if (radioButton.Tag.ToString() == "Odd")
            {
                _BCorrectionSetting.Pattern = 1;
            }
            else if (radioButton.Tag.ToString() == "Even")
            {
                _BCorrectionSetting.Pattern = 2;
            }
            else if (radioButton.Tag.ToString() == "ModuleDots")
            {
                _BCorrectionSetting.Pattern = 3;
            }
        }

        /// <summary>
        /// The IsBusy check stops a second RunWorkerAsync during a run, which BackgroundWorker
        /// rejects with InvalidOperationException. The work starts before the dialog opens, and
        /// ShowDialog blocks this handler until the dialog closes.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync(_BCorrectionSetting);
                FrmSendProcess tt = new FrmSendProcess(backgroundWorker1);
                tt.ShowDialog();
            }
        }
        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="numberString"></param>
        /// <returns></returns>
        public bool IsNumeric(string numberString)
        {
            int result;
            // NumberStyles.Any with a null provider parses by the current culture and allows
            // signs, whitespace, currency symbols and group separators, so "1,000" is numeric
            // where the comma groups digits.
            return int.TryParse(numberString, System.Globalization.NumberStyles.Any, null, out result);

        }

        /// <summary>
        /// Runs on a thread-pool thread, so it uses only the argument and touches no controls. The
        /// interface result goes to e.Result for the worker's completion event.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
           
            e.Result= _Icorrection.CorrectionSetting(e.Argument as DCorrectionSetting);
            
        }
      
        
    }
}
