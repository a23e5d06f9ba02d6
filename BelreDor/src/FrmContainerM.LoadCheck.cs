/*
 * Checks how much of each of the four output ports' load capacity the placed windows use. Each
 * port gets a percentage, a picture and a size label, and a port that overflows is marked Error.
 * JudgeErrorNew computes each port's load mode and size, picks one mode all ports share into
 * CConstant.MainPortMode, and then calls JudgeT10ModeNew, which repeats the check for the display
 * mode and writes a physical address byte into SPdata. Redundancy pairs then copy one port's
 * status onto its partner. The rest saves SPdata to XML and JSON and applies loaded port data as
 * child windows, handles zooming, scrolling and the menu labels, and serves the child windows'
 * select, move, resize and delete calls, with SetState and SetSize rerunning the checks. These
 * methods share mainPortData, SPdata, WinGroup, inNum, mainPort, inSelectWin and
 * m_nPlWindow_Scale.
 */
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.Interface;
using BelreDor.Properties;
using BelreDor.Tools;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BelreDor
{
    public partial class FrmContainerM : Paway.Windows.Forms._360Form, I_WindowInterface, ICorrection
    {
        #region ICorrection 成员

        /// <summary>
        /// Works in two passes. The first pass updates each port's LoadMode and LoadSize and draws
        /// its status against port 0's mode. If any port failed, it stops there. Otherwise the
        /// second pass chooses a shared mode, redraws every port against it, and hands over to
        /// JudgeT10ModeNew. The redundancy copy at the end runs only when the method gets that far.
        /// </summary>
        public void JudgeErrorNew()
        {
            C_MethodUI mehod = new C_MethodUI();
            bool IsError = false;
            for (int i = 0; i < 4; i++)
            {
                // The fit result is taken from the port data as it stands, before SpiltData and
                // before the LoadMode and LoadSize recomputation below.
                bool fits = mehod.JudgeBeyong(mainPortData[i]);
                mehod.SpiltData(mainPortData[i]);
                mainPortData[i].LoadMode = mehod.GetMainPortLoadMode(mainPortData[i]);
                mainPortData[i].LoadSize = mehod.GetMainPortLoadSize(mainPortData[i]);
                if (!fits)
                {
                    switch (i)
                    {
                        case 0:
                            lblProgress1.Text = "Error";
                            pbProgress1.Image = image11;

                            lblPort1.Visible = true;
                            // The band label still shows the load size on error, so the
                            // overflowing size stays visible.
                            lblPort1Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();

                            break;
                        case 1:
                            lblProgress2.Text = "Error";
                            pbProgress2.Image = image11;

                            lblPort2.Visible = true;
                            lblPort2Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();

                            break;
                        case 2:
                            lblProgress3.Text = "Error";
                            pbProgress3.Image = image11;

                            lblPort3.Visible = true;
                            lblPort3Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();

                            break;
                        case 3:
                            lblProgress4.Text = "Error";
                            pbProgress4.Image = image11;

                            lblPort4.Visible = true;
                            lblPort4Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();

                            break;
                        default:
                            break;
                    }
                    // Once any port overflows, this flag makes the method return after the first
                    // pass.
                    IsError = true;
                }
                else
                {
                    // No shared mode exists yet, so every port is measured against port 0's
                    // LoadMode. For example, size 512*256 against mode 1024*512 gives 131072 /
                    // 524288 = 0.25.
                    double Percentage = (double)(mainPortData[i].LoadSize.Width * mainPortData[i].LoadSize.Height) / (double)(mainPortData[0].LoadMode.Width * mainPortData[0].LoadMode.Height);
                    // The cast truncates, so 0.999 shows as 99%.
                    int progress = (int)(Percentage * 100);
                    switch (i)
                    {
                        case 0:
                            lblProgress1.Text = progress + "%";
                            SetPicture(progress, pbProgress1);

                            lblPort1.Visible = false;
                            lblPort1Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                            break;
                        case 1:
                            lblProgress2.Text = progress + "%";
                            SetPicture(progress, pbProgress2);

                            lblPort2.Visible = false;
                            lblPort2Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                            break;
                        case 2:
                            lblProgress3.Text = progress + "%";
                            SetPicture(progress, pbProgress3);

                            lblPort3.Visible = false;
                            lblPort3Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                            break;
                        case 3:
                            lblProgress4.Text = progress + "%";
                            SetPicture(progress, pbProgress4);

                            lblPort4.Visible = false;
                            lblPort4Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }

            // After an overflow, MainPortMode, the per-port LoadMode, lblMode, the display-mode
            // check and the redundancy copy all keep their previous state.
            if (IsError) return;

            #region 解决不能自适应也不报错的问题
            // Picks the first port whose LoadMode is at least as wide and as tall as every port's
            // LoadSize (count reaches 4 only when all four fit). For example, modes 1024*512,
            // 2048*512 and sizes up to 1500*400 give port 1. If no port qualifies, index 0 stays,
            // so port 0's mode is used.
            int m_nCheckedPortIndex = 0;
            for (int i = 0; i < 4; i++)
            {
                int count = 0;
                for (int j = 0; j < 4; j++)
                {
                    if (mainPortData[i].LoadMode.Width >= mainPortData[j].LoadSize.Width && mainPortData[i].LoadMode.Height >= mainPortData[j].LoadSize.Height)
                    {
                        count++;
                    }
                }
                if (count >= 4)
                {
                    m_nCheckedPortIndex = i;
                    break;
                }
            }
            #endregion

            //获取四端口中最大的T10Mode
            CConstant.MainPortMode = new Size(mainPortData[m_nCheckedPortIndex].LoadMode.Width, mainPortData[m_nCheckedPortIndex].LoadMode.Height);
            // Every port's LoadMode is overwritten with the shared mode, so all four carry the
            // same mode from here on.
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i].LoadMode = new Size(CConstant.MainPortMode.Width, CConstant.MainPortMode.Height);

            }
            // lblMode shows the shared mode, not any single port's own mode.
            lblMode.Text = CConstant.MainPortMode.Width + " * " + CConstant.MainPortMode.Height;

            for (int i = 0; i < 4; i++)
            {
                // The second pass measures against the shared mode. For example, 960*540 against
                // 1920*1080 gives 0.25, shown as 25%.
                double percentage = (double)(mainPortData[i].LoadSize.Width * mainPortData[i].LoadSize.Height) / (double)(CConstant.MainPortMode.Width * CConstant.MainPortMode.Height);
                int progress = (int)(percentage * 100);
                bool NoError = true;
                // A port can still exceed the shared mode here when no port covered all four and
                // port 0's mode was used as the fallback.
                if (mainPortData[i].LoadSize.Width > CConstant.MainPortMode.Width || mainPortData[i].LoadSize.Height > CConstant.MainPortMode.Height)
                {
                    NoError = false;
                }
                switch (i)
                {
                    case 0:
                        if (NoError)
                        {
                            lblProgress1.Text = progress + "%";
                            SetPicture(progress, pbProgress1);

                            lblPort1.Visible = false;
                        }
                        else
                        {
                            lblProgress1.Text = "Error";
                            pbProgress1.Image = image11;

                            lblPort1.Visible = true;
                        }
                        lblPort1Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                        break;
                    case 1:
                        if (NoError)
                        {
                            lblProgress2.Text = progress + "%";
                            SetPicture(progress, pbProgress2);

                            lblPort2.Visible = false;
                        }
                        else
                        {
                            lblProgress2.Text = "Error";
                            pbProgress2.Image = image11;

                            lblPort2.Visible = true;
                        }
                        lblPort2Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                        break;
                    case 2:
                        if (NoError)
                        {
                            lblProgress3.Text = progress + "%";
                            SetPicture(progress, pbProgress3);

                            lblPort3.Visible = false;
                        }
                        else
                        {
                            lblProgress3.Text = "Error";
                            pbProgress3.Image = image11;

                            lblPort3.Visible = true;
                        }
                        lblPort3Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                        break;
                    case 3:
                        if (NoError)
                        {
                            lblProgress4.Text = progress + "%";
                            SetPicture(progress, pbProgress4);

                            lblPort4.Visible = false;
                        }
                        else
                        {
                            lblProgress4.Text = "Error";
                            pbProgress4.Image = image11;

                            lblPort4.Visible = true;
                        }
                        lblPort4Band.Text = mainPortData[i].LoadSize.Width.ToString() + " * " + mainPortData[i].LoadSize.Height.ToString();
                        break;
                    default:
                        break;
                }
            }
            // This runs after the percentages are drawn, so any Error it sets replaces them.
            JudgeT10ModeNew();

            #region 冗余处理
            // A port with haveRedu copies its progress text and image onto the port numbered by
            // reduPort. Ports are copied in order 0 to 3, so when copies chain, the later copy
            // wins.
            if (mainPortData[0].haveRedu)
            {
                if (mainPortData[0].reduPort == 1)
                {//第一到第二
                    lblProgress2.Text = lblProgress1.Text;
                    pbProgress2.Image = pbProgress1.Image;
                }

                else if (mainPortData[0].reduPort == 2)
                {//第一到第三
                    lblProgress3.Text = lblProgress1.Text;
                    pbProgress3.Image = pbProgress1.Image;
                }

                else if (mainPortData[0].reduPort == 3)
                {//第一到第四
                    lblProgress4.Text = lblProgress1.Text;
                    pbProgress4.Image = pbProgress1.Image;
                }
            }
            if (mainPortData[1].haveRedu)
            {
                if (mainPortData[1].reduPort == 0)
                {//第二到第一
                    lblProgress1.Text = lblProgress2.Text;
                    pbProgress1.Image = pbProgress2.Image;
                }

                else if (mainPortData[1].reduPort == 2)
                {//第二到第三
                    lblProgress3.Text = lblProgress2.Text;
                    pbProgress3.Image = pbProgress2.Image;
                }

                else if (mainPortData[1].reduPort == 3)
                {//第二到第四
                    lblProgress4.Text = lblProgress2.Text;
                    pbProgress4.Image = pbProgress2.Image;
                }
            }
            if (mainPortData[2].haveRedu)
            {
                if (mainPortData[2].reduPort == 0)
                {//第三到第一
                    lblProgress1.Text = lblProgress3.Text;
                    pbProgress1.Image = pbProgress3.Image;
                }

                else if (mainPortData[2].reduPort == 1)
                {//第三到第二
                    lblProgress2.Text = lblProgress3.Text;
                    pbProgress2.Image = pbProgress3.Image;
                }

                else if (mainPortData[2].reduPort == 3)
                {//第三到第四
                    lblProgress4.Text = lblProgress3.Text;
                    pbProgress4.Image = pbProgress3.Image;
                }
            }
            if (mainPortData[3].haveRedu)
            {
                if (mainPortData[3].reduPort == 0)
                {//第四到第一
                    lblProgress1.Text = lblProgress4.Text;
                    pbProgress1.Image = pbProgress4.Image;
                }

                else if (mainPortData[3].reduPort == 1)
                {//第四到第二
                    lblProgress2.Text = lblProgress4.Text;
                    pbProgress2.Image = pbProgress4.Image;
                }

                else if (mainPortData[3].reduPort == 2)
                {//第四到第三
                    lblProgress3.Text = lblProgress4.Text;
                    pbProgress3.Image = pbProgress4.Image;
                }
            }
            #endregion

        }

        /// <summary>
        /// Picks one of eleven images by progress / 5, with each image covering ten points except
        /// the first. For example, 0–4 gives image0, 5–14 gives image1, 50 gives image5 and 95–104
        /// gives image10. Because C# division truncates toward zero, -4 to 4 all give image0.
        /// Values below -4 or above 104 fall to default and leave the previous image in place.
        /// </summary>
        private void SetPicture(int progress, PictureBox p)
        {
            switch (progress / 5)
            {
                case 0:
                    p.Image = image0;
                    break;
                case 1:
                case 2:
                    p.Image = image1;
                    break;
                case 3:
                case 4:
                    p.Image = image2;
                    break;
                case 5:
                case 6:
                    p.Image = image3;
                    break;
                case 7:
                case 8:
                    p.Image = image4;
                    break;
                case 9:
                case 10:
                    p.Image = image5;
                    break;
                case 11:
                case 12:
                    p.Image = image6;
                    break;
                case 13:
                case 14:
                    p.Image = image7;
                    break;
                case 15:
                case 16:
                    p.Image = image8;
                    break;
                case 17:
                case 18:
                    p.Image = image9;
                    break;
                case 19:
                case 20:
                    p.Image = image10;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks one port through _Send rather than C_MethodUI. It uses the port's own LoadMode
        /// for the fit, but port 0's LoadMode for the percentage. Only ports 1 to 3 have labels
        /// updated; i of 0 computes values but changes nothing.
        /// </summary>
        private void JudgeError(int i)
        {
            // Here the split comes first, and its returned size is what the band label shows, not
            // LoadSize.
            Size actualSize = _Send.SpiltData(mainPortData[i]);
            bool fits = _Send.JudgeModeBeyong(mainPortData[i], mainPortData[i].LoadMode);
            double Percentage = (double)(actualSize.Width * actualSize.Height) / (double)(mainPortData[0].LoadMode.Width * mainPortData[0].LoadMode.Height);
            int progress = (int)(Percentage * 100);
            switch (i)
            {
                case 1:
                    if (fits)
                    {
                        lblProgress2.Text = progress + "%";
                        SetPicture(progress, pbProgress2);

                        lblPort2.Visible = false;
                    }
                    else
                    {
                        lblProgress2.Text = "Error";
                        pbProgress2.Image = image11;

                        lblPort2.Visible = true;
                    }
                    lblPort2Band.Text = actualSize.Width.ToString() + " * " + actualSize.Height.ToString();
                    break;
                case 2:
                    if (fits)
                    {
                        lblProgress3.Text = progress + "%";
                        SetPicture(progress, pbProgress3);

                        lblPort3.Visible = false;
                    }
                    else
                    {
                        lblProgress3.Text = "Error";
                        pbProgress3.Image = image11;

                        lblPort3.Visible = true;
                    }
                    lblPort3Band.Text = actualSize.Width.ToString() + " * " + actualSize.Height.ToString();
                    break;
                case 3:
                    if (fits)
                    {
                        lblProgress4.Text = progress + "%";
                        SetPicture(progress, pbProgress4);

                        lblPort4.Visible = false;
                    }
                    else
                    {
                        lblProgress4.Text = "Error";
                        pbProgress4.Image = image11;

                        lblPort4.Visible = true;
                    }
                    lblPort4Band.Text = actualSize.Width.ToString() + " * " + actualSize.Height.ToString();
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Returns the chosen path, or null when the user cancels or the dialog throws. filter uses
        /// the standard "description|pattern" format.
        /// </summary>
        private string LoadFrom(string filter)
        {
            try
            {
                OpenFileDialog o = new OpenFileDialog();
                o.Filter = filter;
                if (o.ShowDialog() == DialogResult.OK)
                    return o.FileName;

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Offers only .CON files, with a default name, and RestoreDirectory puts the process's
        /// current directory back after the dialog closes. Returns null on cancel or on any
        /// exception.
        /// </summary>
        private string SaveTo()
        {
            try
            {
                SaveFileDialog o = new SaveFileDialog();
                o.Filter = "CON files (*.CON)|*.CON";
                o.FilterIndex = 1;
                o.FileName = "Model_1.CON";
                o.RestoreDirectory = true;
                if (o.ShowDialog() == DialogResult.OK)
                    return o.FileName;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets product limits first, then runs the port check on mainPortData before any windows
        /// exist. For each parameter of each port, it then creates a child window, registers it in
        /// WinGroup and plWindow, adds its Num_X * Num_Y cabinets to inNum and counts it in index.
        /// inNum and index are added to, not reset, here.
        /// </summary>
        private void DataApply(CMainPortData[] data)
        {
            ProductNameSet();
            JudgeErrorNew();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < data[i].GetParameter().Length; j++)
                {
                    // The window's parameter comes from data, while the port data it is tied to
                    // comes from mainPortData.
                    WinPicture_ChildM childForm = new WinPicture_ChildM(this, j, data[i].GetParameter()[j], mainPortData[i], m_nPlWindow_Scale);
                    WinGroup[i].Add(childForm);
                    plWindow.Controls.Add(childForm);
                    childForm.SetUnitPoint();

                    inNum[i] += data[i].GetParameter()[j].Num_X * data[i].GetParameter()[j].Num_Y;
                    index[i]++;
                }
            }
            InitReduImage();
        }

        private bool Send(bool isOld)
        {
            // The whole SPdata is sent in one call, and _Send's result is returned unchanged.
            return _Send.SendColorProtocol(SPdata);
        }

        //保存文件
        private void Savefile()
        {
            // The folder is created first so that the XML and JSON writes below have a target.
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            // Port 0 is stamped with the current main type, and the live port array is attached to
            // SPdata, so the saved XML reflects the ports as they are now.
            mainPortData[0].m_nSoftVersion = (int)CConstant.m_mainType;
            SPdata.ScreenPara = mainPortData;
            CUtilities.SaveToXml(_setPath + "\\" + _setName, SPdata);
            // A JSON copy of the same SPdata goes to DeviceJson.txt in the same folder.
            SaveJsonFile();
        }

        private void LoadJsonFile()
        {
            // FileMode.Open throws if DeviceJson.txt is missing. The whole file is read in one
            // Read call into a buffer sized by its length.
            FileStream fs = new FileStream(_setPath + "\\DeviceJson.txt", FileMode.Open);
            long len = fs.Length;
            byte[] bytes = new byte[len];
            fs.Read(bytes, 0, (int)len);
            fs.Flush();
            fs.Close();
            // Encoding.Default matches the encoding SaveJsonFile writes with, so the text
            // round-trips on the same machine.
            string jsonString = Encoding.Default.GetString(bytes);
            CParaLow_Data m = (CParaLow_Data)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString, typeof(CParaLow_Data));
        }

        private void SaveJsonFile()
        {
            //序列化
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(SPdata);
            // FileMode.Create replaces any existing DeviceJson.txt rather than appending to it.
            FileStream fs = new FileStream(_setPath + "\\DeviceJson.txt", FileMode.Create);
            byte[] bytes = Encoding.Default.GetBytes(jsonString);
            fs.Write(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();
        }

        //切换操作模式
        private void ProductNameSet()
        {
            // Nothing changes when no port modes exist. An out-of-range SelectIndex is reset to 0
            // before it is used as an index.
            if (SPdata.portMode.Count > 0)
            {
                if (SPdata.SelectIndex >= SPdata.portMode.Count)
                {
                    SPdata.SelectIndex = 0;
                }
                lblProduct.Text = SPdata.portMode[SPdata.SelectIndex].ModeName;
                // Size_X is one scan size times the scan count. For example, 64 * 2 = 128, and a
                // whole width of 1920 then allows 1920 / 128 = 15 in the width box.
                Size_X = SPdata.portMode[SPdata.SelectIndex].ScanSize.X * SPdata.portMode[SPdata.SelectIndex].ScanNumber.X;
                Size_Y = SPdata.portMode[SPdata.SelectIndex].ScanSize.Y * SPdata.portMode[SPdata.SelectIndex].ScanNumber.Y;
                numWidth_number.Maximum = CConstant.WholeWidth / Size_X;
                numHeight_number.Maximum = CConstant.WholeHight / Size_Y;
            }
        }

        #region 平铺区域
        /// <summary>
        /// Ctrl with the wheel zooms; the wheel alone scrolls vertically. One standard notch of 120
        /// gives Delta / 12 = 10, so zoom moves 10 points per notch and scrolling moves 10 per
        /// notch. The test is exact equality, so Ctrl+Shift does not zoom.
        /// </summary>
        private void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
            //Ctrl+滑动 窗口放大及缩小
            if (ModifierKeys == Keys.Control)
            {
                // Both bars go back to 0 before the panel is resized, so old scroll positions do
                // not carry over to the new size.
                vScrollBarEx1.Value = 0;
                hScrollBarEx1.Value = 0;
                m_nPlWindow_Scale += e.Delta / 12;
                // Each limit is checked only in the direction the scale moved, keeping it within
                // 20 to 1000.
                if (e.Delta > 0)
                {
                    if (m_nPlWindow_Scale >= 1000)
                    {
                        m_nPlWindow_Scale = 1000;
                    }
                }
                else
                {
                    if (m_nPlWindow_Scale <= 20)
                    {
                        m_nPlWindow_Scale = 20;
                    }
                }
                // The panel is sized from the whole canvas at scale/100. For example, 1920*1080 at
                // 110 gives 2112*1188. Each child window is then rescaled to match.
                int ScaleWidth = (int)(CConstant.WholeWidth * m_nPlWindow_Scale / 100.0);
                int ScaleHeight = (int)(CConstant.WholeHight * m_nPlWindow_Scale / 100.0);
                plWindow.Height = ScaleHeight;
                plWindow.Width = ScaleWidth;
                for (int i = 0; i < WinGroup.Length; i++)
                {
                    foreach (WinPicture_ChildM childForm in WinGroup[i])
                    {
                        childForm.PercentageWindow(m_nPlWindow_Scale);
                    }
                }
            }
            else
            {
                Point p = Control.MousePosition;
                // Scrolling happens only when the pointer is over plParent. The new value is
                // clamped to the bar's Minimum and Maximum before it is set.
                if (plParent.RectangleToScreen(plParent.DisplayRectangle).Contains(p))
                {
                    int newValue = vScrollBarEx1.Value - e.Delta / 12;
                    newValue = Math.Max(vScrollBarEx1.Minimum, Math.Min(vScrollBarEx1.Maximum, newValue));
                    vScrollBarEx1.Value = newValue;
                }
            }
        }

        /// <summary>
        /// Maps the bar value to a negative Top offset. At or past Maximum + 1 - LargeChange, the
        /// whole overflow plus 1 is used. Otherwise the overflow is divided by 90 and multiplied by
        /// the value. For example, a 2000-tall panel in an 800-tall parent gives 1200 / 90 = 13,
        /// and value 30 then gives Top -390.
        /// </summary>
        private void vScrollBarEx1_ValueChanged(object sender, EventArgs e)
        {
            int DisY = 0;
            if (vScrollBarEx1.Value >= vScrollBarEx1.Maximum + 1 - vScrollBarEx1.LargeChange)
            {
                DisY = plWindow.Height - plParent.Height + 1;
            }
            else
            {
                // Integer division happens before the multiply, so the offset moves in steps of
                // the truncated quotient.
                DisY = (plWindow.Height - plParent.Height) / 90 * vScrollBarEx1.Value;
            }
            plWindow.Top = -DisY;
        }

        /// <summary>
        /// Same mapping as the vertical bar, but the end case matches only when the value equals
        /// Maximum + 1 - LargeChange exactly.
        /// </summary>
        private void hScrollBarEx1_Scroll(object sender, ScrollEventArgs e)
        {
            int DisX = 0;
            if (hScrollBarEx1.Value == hScrollBarEx1.Maximum + 1 - hScrollBarEx1.LargeChange)
            {
                DisX = plWindow.Width - plParent.Width + 1;
            }
            else
            {
                DisX = (plWindow.Width - plParent.Width) / 90 * hScrollBarEx1.Value;
            }
            plWindow.Left = -DisX;
        }
        #endregion

        #region Form事件绑定
        //鼠标移入事件
        private void lblFile_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // Any label using these handlers gets the hover image. MouseLeave and MouseUp clear it
            // back to null.
            lb.Image = Resources.文件按钮1;
        }

        //鼠标移出事件
        private void lblFile_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Image = null;
        }

        //鼠标按下事件
        private void lblFile_MouseDown(object sender, MouseEventArgs e)
        {
            Label lb = (Label)sender;
            // While the button is held, this pressed image replaces the hover image.
            lb.Image = Resources.文件按钮2;
        }

        //鼠标弹起事件
        private void lblFile_MouseUp(object sender, MouseEventArgs e)
        {
            Label lb = (Label)sender;
            // Tag holds the menu number 0 to 4 for ShowItem. Convert.ToInt16 turns a null Tag into
            // 0 and throws on non-numeric text. Only the left button opens anything, but the image
            // is cleared for any button.
            int tag = Convert.ToInt16(lb.Tag);
            if (e.Button == MouseButtons.Left)
            {
                ShowItem(tag, lb);
            }
            lb.Image = null;
        }

        private void ShowItem(int tag, Label _lb)
        {

            // Tags 0 to 3 open a context menu just below the label at (0, label height), and tag 4
            // shows the about box modally. Any other tag does nothing.
            switch (tag)
            {
                case 0:
                    cmsFile.Show(_lb, new Point(0, _lb.Size.Height));
                    break;
                case 1:
                    cmsFundation.Show(_lb, new Point(0, _lb.Size.Height));
                    break;
                case 2:
                    cmsTest.Show(_lb, new Point(0, _lb.Size.Height));
                    break;
                case 3:
                    cmsSetting.Show(_lb, new Point(0, _lb.Size.Height));
                    break;
                case 4:
                    AboutBox1 aboutSoftware = new AboutBox1();
                    aboutSoftware.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        private void pbPort1_Click(object sender, EventArgs e)
        {
            // The port pictures share this handler, and each picture's Tag holds its port number 0
            // to 3.
            MouseEventArgs m = (MouseEventArgs)e;
            if (m.Button == MouseButtons.Right)
            {
                PictureBox o = (PictureBox)sender;
                // The menu is shown first, and its items are hidden or shown below while it is
                // open. The clicked port is kept in m_nReduPort for the menu handlers.
                cmsPort.Show(o, new Point(0, o.Size.Height));
                m_nReduPort = int.Parse(o.Tag.ToString());

                tsmiP1Redu.Visible = false;
                tsmiP2Redu.Visible = false;
                tsmiP3Redu.Visible = false;
                tsmiP4Redu.Visible = false;
                tsmiRelieveRedu.Visible = false;

                // A port that is already a redundancy target gets only the relieve item, with no
                // copy, paste or pairing items.
                if (mainPortData[m_nReduPort].IsRedu)
                {
                    tsmiRelieveRedu.Visible = true;
                    tsmiCopy.Visible = false;
                    tsmiPaste.Visible = false;
                    return;
                }
                tsmiCopy.Visible = true;
                tsmiPaste.Visible = true;

                // The pairing items offer each other port that is neither a redundancy target nor
                // already has a partner. For example, right-clicking port 0 while port 2 has
                // haveRedu offers P2 and P4 only.
                switch (m_nReduPort)
                {
                    case 0:
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu) tsmiP2Redu.Visible = true;
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu) tsmiP3Redu.Visible = true;
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu) tsmiP4Redu.Visible = true;
                        break;
                    case 1:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu) tsmiP1Redu.Visible = true;
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu) tsmiP3Redu.Visible = true;
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu) tsmiP4Redu.Visible = true;
                        break;
                    case 2:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu) tsmiP1Redu.Visible = true;
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu) tsmiP2Redu.Visible = true;
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu)
                            tsmiP4Redu.Visible = true;
                        break;
                    case 3:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu) tsmiP1Redu.Visible = true;
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu) tsmiP2Redu.Visible = true;
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu) tsmiP3Redu.Visible = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // A left click selects the port with no window selected (-1), unless the port is a
                // redundancy target.
                if (!cmsPort.IsDisposed)
                {
                    PictureBox pb = (PictureBox)sender;
                    int index = int.Parse(pb.Tag.ToString());
                    if (!mainPortData[index].IsRedu)
                    {
                        mainPort = index;
                        SetSelect(-1, mainPort);
                    }
                }
            }

        }

        #endregion

        #region I_WindowInterface 成员

        /// <summary>
        /// Stores the selection, then walks every child window. The one in port Port whose GetIndex
        /// equals index is highlighted, and its parameters fill the product label, the size limits,
        /// the number boxes and SPdata.SelectIndex. All others are cleared. ChangeImage then runs
        /// for the port.
        /// </summary>
        public void SetSelect(int index, int Port)
        {
            inSelectWin = index;
            mainPort = Port;
            for (int i = 0; i < WinGroup.Length; i++)
            {
                foreach (WinPicture_ChildM childForm in WinGroup[i])
                {
                    if (i == Port && childForm.GetIndex() == index)
                    {
                        childForm.GetBool(true);
                        lblProduct.Text = childForm.parameter.strProductName;
                        Size_X = childForm.parameter.Size_X;
                        Size_Y = childForm.parameter.Size_Y;
                        // The maxima are set before the values because NumericUpDown throws
                        // ArgumentOutOfRangeException for a Value outside Minimum..Maximum.
                        numWidth_number.Maximum = CConstant.WholeWidth / Size_X;
                        numHeight_number.Maximum = CConstant.WholeHight / Size_Y;
                        numWidth_number.Value = childForm.parameter.Num_X;
                        numHeight_number.Value = childForm.parameter.Num_Y;
                        SPdata.SelectIndex = childForm.parameter.T10DisMode;
                    }
                    else
                    {
                        childForm.GetBool(false);
                    }
                }
            }
            ChangeImage(Port);
        }

        public void SetState(Point p)
        {
            // Nothing moves when no window is selected.
            if (inSelectWin == -1) return;
            Point pStart;
            // With auto-link on, the target point comes from GetCloseSpace and p is ignored.
            // Otherwise p is converted from zoomed panel pixels to unscaled units. For example,
            // (220,110) at scale 200 gives (110,55), with integer division truncating.
            if (m_bAutoLink)
            {
                pStart = GetCloseSpace();
            }
            else
            {
                pStart = new Point(p.X * 100 / m_nPlWindow_Scale, p.Y * 100 / m_nPlWindow_Scale);
            }
            try
            {
                // If a number box rejects the value, the exception skips the Location and window
                // updates, and the catch swallows it so the checks below still run.
                numStart_X.Value = pStart.X;
                numStart_Y.Value = pStart.Y;
                mainPortData[mainPort].GetParameter()[inSelectWin].Location = pStart;
                WinGroup[mainPort][inSelectWin].SetChangeData(pStart.X, pStart.Y);
            }
            catch { }
            JudgeErrorNew();
            ConnectedImage();
            JudgeT10ModeNew();
        }

        /// <summary>
        /// Gives window index of the current port s.Width x s.Height cabinets (the counts the
        /// width and height boxes show) and redraws it at the current zoom; the port's cabinet
        /// count follows the change.
        /// </summary>
        public void SetSize(int index, Size s)
        {
            CWIN_Parameter parameter = mainPortData[mainPort].GetParameter()[index];
            // inNum changes by the difference in cabinet count, so this must read Num_X and Num_Y
            // before they are overwritten. For example, going from 2*3 to 4*3 adds 6.
            inNum[mainPort] += s.Width * s.Height - parameter.Num_X * parameter.Num_Y;
            parameter.Num_X = s.Width;
            parameter.Num_Y = s.Height;
            // The window is redrawn at the current zoom before the port checks rerun on the new
            // counts.
            WinGroup[mainPort][index].PercentageWindow(m_nPlWindow_Scale);
            JudgeErrorNew();
            ConnectedImage();
            JudgeT10ModeNew();
        }

        /// <summary>
        /// Deletes window index of the current port the way the delete menu item does.
        /// </summary>
        public void DeleteWin(int index)
        {
            inSelectWin = index;
            // inSelectWin now points at index, and the delete menu handler is run with this form
            // as sender.
            tsmiDeleteWin_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 判断四端口T10模式是否相同
        /// </summary>
        public void JudgeT10Mode()
        {
            // Checks only the current port. The physical address byte comes from the width the
            // check returns. Port 0 stores its byte into SPdata. Any port, port 0 included, is
            // marked Error when it does not fit or its byte differs from SPdata's stored address.
            Size actualSize;
            bool fits = _Send.T10JudgeBeyong(mainPortData[mainPort], SPdata.Transmit, out actualSize);
            int phyAddr = _Send.Mode2Byte(actualSize.Width, true);

            if (mainPort == 0)
            {
                SPdata.SetDswtPhyAddr((Byte)phyAddr);
            }
            if (!fits || phyAddr != SPdata.DswtPhyAddr)
            {
                switch (mainPort)
                {
                    case 0:
                        lblProgress1.Text = "Error";
                        pbProgress1.Image = image11;
                        break;
                    case 1:
                        lblProgress2.Text = "Error";
                        pbProgress2.Image = image11;
                        break;
                    case 2:
                        lblProgress3.Text = "Error";
                        pbProgress3.Image = image11;
                        break;
                    case 3:
                        lblProgress4.Text = "Error";
                        pbProgress4.Image = image11;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// First checks each port's display mode in order. At the first failure, it marks that port
        /// Error and returns, so later ports, the shared display mode and the address byte are left
        /// as before. This method only ever sets Error and never redraws percentages, so
        /// JudgeErrorNew must already have drawn them.
        /// </summary>
        public void JudgeT10ModeNew()
        {
            for (int i = 0; i < 4; i++)
            {
                Size actualSize; Size dataSize;
                bool fits = _Send.T10JudgeBeyongNew(mainPortData[i], SPdata.Transmit, out actualSize, out dataSize);
                if (!fits)
                {
                    switch (i)
                    {
                        case 0:
                            lblProgress1.Text = "Error";
                            pbProgress1.Image = image11;
                            break;
                        case 1:
                            lblProgress2.Text = "Error";
                            pbProgress2.Image = image11;
                            break;
                        case 2:
                            lblProgress3.Text = "Error";
                            pbProgress3.Image = image11;
                            break;
                        case 3:
                            lblProgress4.Text = "Error";
                            pbProgress4.Image = image11;
                            break;
                        default:
                            return;
                    }
                    return;
                }
                // Only a port that passed has its display mode and size stored. The current port's
                // mode is shown in lblDisMode.
                mainPortData[i].disLoadMode = actualSize;
                mainPortData[i].disLoadSize = dataSize;
                if (i == mainPort)
                {
                    lblDisMode.Text = actualSize.Width + " * " + actualSize.Height;
                }
            }

            #region 解决不能报错,也不能自动适应的问题
            // Same rule as the load mode in JudgeErrorNew: the first port whose disLoadMode covers
            // all four disLoadSize values wins, and port 0 is the fallback.
            int m_nCheckedPortIndex = 0;
            for (int i = 0; i < 4; i++)
            {
                int count = 0;
                for (int j = 0; j < 4; j++)
                {
                    if (mainPortData[i].disLoadMode.Width >= mainPortData[j].disLoadSize.Width && mainPortData[i].disLoadMode.Height >= mainPortData[j].disLoadSize.Height)
                    {
                        count++;
                    }
                }
                if (count >= 4)
                {
                    m_nCheckedPortIndex = i;
                    break;
                }
            }
            #endregion

            CConstant.DisPortMode = new Size(mainPortData[m_nCheckedPortIndex].disLoadMode.Width, mainPortData[m_nCheckedPortIndex].disLoadMode.Height);
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i].disLoadMode = new Size(CConstant.DisPortMode.Width, CConstant.DisPortMode.Height);
            }
            // The address byte comes from the shared display width and is stored in SPdata for
            // every port, not only port 0.
            int outPh = _Send.Mode2Byte(CConstant.DisPortMode.Width, true);
            SPdata.SetDswtPhyAddr((Byte)outPh);

            for (int i = 0; i < 4; i++)
            {
                // Ports whose display size exceeds the shared mode in either dimension are marked
                // Error. This can happen only when the port 0 fallback was used.
                if (mainPortData[i].disLoadSize.Width > CConstant.DisPortMode.Width || mainPortData[i].disLoadSize.Height > CConstant.DisPortMode.Height)
                {
                    switch (i)
                    {
                        case 0:
                            lblProgress1.Text = "Error";
                            pbProgress1.Image = image11;
                            break;
                        case 1:
                            lblProgress2.Text = "Error";
                            pbProgress2.Image = image11;
                            break;
                        case 2:
                            lblProgress3.Text = "Error";
                            pbProgress3.Image = image11;
                            break;
                        case 3:
                            lblProgress4.Text = "Error";
                            pbProgress4.Image = image11;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #endregion
    }
}
