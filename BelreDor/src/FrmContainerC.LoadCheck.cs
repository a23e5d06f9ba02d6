/*
 * Validates the load on four main ports and shows it, builds the child window views from loaded
 * data, and saves the settings to disk. JudgeErrorNew and JudgeError run C_MethodUI checks on
 * mainPortData. They turn each port's load into a percentage label and a bar image through
 * SetPicture, then copy the results of redundancy-linked ports onto their partners. DataApply must
 * run JudgeErrorNew before it creates a WinPicture_Child for each parameter. SetState writes a
 * drag position into the selected parameter and runs the whole check again. The rest of the file
 * handles zoom and scrolling of plWindow, the menu labels, the port context menu, selection, and
 * saving to XML and JSON.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;

using XPTable.Models;
using XPTable.Editors;
using XPTable;

using ShowBox.LightSensor;

using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using BelreDor.DAL.UI;
using BelreDor.Interface;

using BelreDor.Tools;
using Newtonsoft.Json;

namespace BelreDor
{
    public partial class FrmContainerC : Paway.Windows.Forms._360Form, I_WindowInterface, ICorrection
    {
        #region 载入文件或者保存文件的接口函数
        

        /// <summary>
        /// Works in two passes over the four ports. The first pass fixes up each port's data and
        /// stops early if any port's load is too large. The second pass chooses one mode big enough
        /// for all four loads, gives that mode to every port, and recomputes the labels. Results
        /// from redundancy-linked ports are then copied onto their partner ports.
        /// </summary>
        public void JudgeErrorNew()
        {
            C_MethodUI method = new C_MethodUI();
            bool anyOverflow = false;
            for (int i = 0; i < 4; i++)
            {
                // The overflow result is taken before SpiltData and the mode and size corrections
                // run, so the Error decision is based on the data as it was. The band label below
                // still shows the corrected LoadSize.
                bool bo = method.JudgeBeyong(mainPortData[i]);
                method.SpiltData(mainPortData[i]);//分割超宽的数据
                // LoadMode is corrected before LoadSize, and both are written back into the shared
                // mainPortData entry that the second pass reads.
                mainPortData[i].LoadMode = method.GetMainPortLoadMode(mainPortData[i]);//修正模型大小
                mainPortData[i].LoadSize = method.GetMainPortLoadSize(mainPortData[i]);//修正显示的尺寸
                // A false result from JudgeBeyong means the load is too wide. The port shows
                // "Error" with image11 and its warning label, and its band text still shows the
                // size.
                if (!bo)//存在负载超宽
                {
                    switch (i)
                    {
                        case 0:
                            lblProgress1.Text = "Error";
                            pbProgress1.Image = image11;
                            lblPort1.Visible = true;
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
                    }
                    // Any single overflowing port is enough to skip the whole second pass below.
                    anyOverflow = true;
                }
                else//未超宽
                {
                    //展现出来的进度
                    double progressValue = (double)(mainPortData[i].LoadSize.Width * mainPortData[i].LoadSize.Height) / (double)(mainPortData[0].LoadMode.Width * mainPortData[0].LoadMode.Height);
                    // The cast truncates toward zero, so a ratio of 0.249 shows as 24%.
                    int progress = (int)(progressValue * 100);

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
                    }
                }
            }

            //存在超宽，不再重新计算
            if (anyOverflow)
                return;

            // If no port's mode covers all four loads, _port stays 0, so port 0's mode becomes the
            // shared one.
            int _port = 0;
            for (int i = 0; i < 4; i++)
            {
                // 每一个port 都与其他三个进行对比，如果所有负载宽高正常，那么获取当前Port为最大承载
                int num = 0;
                // Port i's mode is compared against the load of every port, its own included. Both
                // width and height must fit for a port to count.
                for (int j = 0; j < 4; j++)
                {
                    if (mainPortData[i].LoadMode.Width >= mainPortData[j].LoadSize.Width && mainPortData[i].LoadMode.Height >= mainPortData[j].LoadSize.Height)
                        num++;
                }
                // A count of 4 means this mode holds every port's load. The first such port, in
                // index order, wins.
                if (num >= 4)
                {
                    _port = i;
                    break;
                }
            }

            // The chosen mode is stored in the shared CConstant.MainPortMode, and every port is
            // then given a fresh copy of it.
            CConstant.MainPortMode = new Size(mainPortData[_port].LoadMode.Width, mainPortData[_port].LoadMode.Height);//设置主端口模式
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i].LoadMode = new Size(CConstant.MainPortMode.Width, CConstant.MainPortMode.Height);
            }
            lblMode.Text = CConstant.MainPortMode.Width + " * " + CConstant.MainPortMode.Height;

            //重新生成进度
            for (int i = 0; i < 4; i++)
            {
                // The percentage is now taken against the shared mode. For example, a 1280 * 720
                // load on a 1920 * 1080 mode gives 921600 / 2073600, about 0.444, which shows as
                // 44%.
                double progressValue = (double)(mainPortData[i].LoadSize.Width * mainPortData[i].LoadSize.Height) / (double)(CConstant.MainPortMode.Width * CConstant.MainPortMode.Height);
                int progress = (int)(progressValue * 100);
                bool bo = true;
                // A port is marked bad if either dimension is larger than the shared mode. This
                // can still happen when the default port 0 was chosen because no port fit all
                // loads.
                if (mainPortData[i].LoadSize.Width > CConstant.MainPortMode.Width || mainPortData[i].LoadSize.Height > CConstant.MainPortMode.Height)
                    bo = false;
                switch (i)
                {
                    case 0:
                        if (bo)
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
                        
                        lblPort1Band.Text = mainPortData[i].LoadSize.Width + " * " + mainPortData[i].LoadSize.Height;
                        break;
                    case 1:
                        if (bo)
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
                        lblPort2Band.Text = mainPortData[i].LoadSize.Width + " * " + mainPortData[i].LoadSize.Height;
                        break;
                    case 2:
                        if (bo)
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
                        lblPort3Band.Text = mainPortData[i].LoadSize.Width + " * " + mainPortData[i].LoadSize.Height;
                        break;
                    case 3:
                        if (bo)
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
                        lblPort4Band.Text = mainPortData[i].LoadSize.Width + " * " + mainPortData[i].LoadSize.Height;
                        break;
                }
            }

            #region 同步带负载的进度值和接口
            //接口同步
            if (mainPortData[0].haveRedu)
            {
                if(mainPortData[0].reduPort ==1)
                {
                    lblProgress2.Text = lblProgress1.Text;
                    pbProgress2.Image = pbProgress1.Image;
                }
                else if(mainPortData[0].reduPort ==2)
                {
                    lblProgress3.Text = lblProgress1.Text;
                    pbProgress3.Image = pbProgress1.Image;
                }
                else if(mainPortData[0].reduPort ==3)
                {
                    lblProgress4.Text = lblProgress1.Text;
                    pbProgress4.Image = pbProgress1.Image;
                }
            }
            if (mainPortData[1].haveRedu)
            {
               
                if (mainPortData[1].reduPort == 0)
                {
                    lblProgress1.Text = lblProgress2.Text;
                    pbProgress1.Image = pbProgress2.Image;
                }
                else if(mainPortData[1].reduPort ==2)
                {
                    lblProgress3.Text = lblProgress2.Text;
                    pbProgress3.Image = pbProgress2.Image;
                }
                else if (mainPortData[1].reduPort == 3)
                {
                    lblProgress4.Text = lblProgress2.Text;
                    pbProgress4.Image = pbProgress2.Image;
                }
            }
           
            if (mainPortData[2].haveRedu)
            {
                if (mainPortData[2].reduPort == 0)
                {
                    lblProgress1.Text = lblProgress3.Text;
                    pbProgress1.Image = pbProgress3.Image;
                }
                else if (mainPortData[2].reduPort == 1)
                {
                    lblProgress2.Text = lblProgress3.Text;
                    pbProgress2.Image = pbProgress3.Image;
                }
                else if (mainPortData[2].reduPort == 3)
                {
                    lblProgress4.Text = lblProgress3.Text;
                    pbProgress4.Image = pbProgress3.Image;
                }
            }
            if (mainPortData[3].haveRedu)
            {
                if (mainPortData[3].reduPort == 0)
                {                  
                    lblProgress1.Text = lblProgress4.Text;
                    pbProgress1.Image = pbProgress4.Image;
                }
                else if (mainPortData[3].reduPort == 1)
                {                   
                    lblProgress2.Text = lblProgress4.Text;
                    pbProgress2.Image = pbProgress4.Image;
                }
                else if (mainPortData[3].reduPort == 2)
                {                   
                    lblProgress3.Text = lblProgress4.Text;
                    pbProgress3.Image = pbProgress4.Image;
                }
            }
           
            #endregion
        }

        /// <summary>
        /// 根据进度更改图片
        /// </summary>
        /// <param name="progress"></param>
        private void SetPicture(int progress, PictureBox p)
        {
            // Each step of 5 percentage points is one bucket. Bucket 0 (0 to 4%) uses image0, and
            // each image after that covers 10 points. For example, 37% gives 37 / 5 = 7, which
            // selects image4, and 95 to 104% select image10. Values of 105 or more, and negative
            // values, match no case and leave the image as it was.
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
            }
        }

        /// <summary>
        /// 负载宽高越界匹配检查 
        /// </summary>
        /// <param name="i"></param>
        private void JudgeError(int i)
        {
            // Checks one port only. The shown size is the value SpiltData returns, and overflow is
            // tested against the port's own LoadMode. The percentage, however, uses port 0's
            // LoadMode. The switch handles only ports 1 to 3, so a call for port 0 changes its
            // labels only through the redundancy copy at the end.
            bool bo = true;//如果正常那么就不修改当前坐标
            C_MethodUI method = new C_MethodUI();

            // The size shown and used for the percentage comes from SpiltData's return value, not
            // from mainPortData[i].LoadSize.
            Size loadSize = method.SpiltData(mainPortData[i]);//同时判断内部是否需要拆分
            
            bo = method.JudgeModeBeyong(mainPortData[i],mainPortData[i].LoadMode);

            double progressValue = (double)(loadSize.Width * loadSize.Height) / (double)(mainPortData[0].LoadMode.Width* mainPortData[0].LoadMode.Height);
            int progress = (int)(progressValue * 100);

            // There is no case 0 here, so port 0's progress, image and band labels are not set by
            // this switch.
            switch (i)
            {
                case 1:
                    if (bo)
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
                    lblPort2Band.Text = loadSize.Width.ToString() + " * " + loadSize.Height.ToString();
                    break;
                case 2:
                    if (bo)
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
                    lblPort3Band.Text = loadSize.Width.ToString() + " * " + loadSize.Height.ToString();
                    break;
                case 3:
                    if (bo)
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
                    lblPort4Band.Text = loadSize.Width.ToString() + " * " + loadSize.Height.ToString();
                    break;
            }

            #region 同步带负载的进度值和接口
            //接口同步
            if (mainPortData[0].haveRedu)
            {
                if(mainPortData[0].reduPort ==1)
                {
                    lblProgress2.Text = lblProgress1.Text;
                    pbProgress2.Image = pbProgress1.Image;
                }
                else if(mainPortData[0].reduPort ==2)
                {
                    lblProgress3.Text = lblProgress1.Text;
                    pbProgress3.Image = pbProgress1.Image;
                }
                else if(mainPortData[0].reduPort ==3)
                {
                    lblProgress4.Text = lblProgress1.Text;
                    pbProgress4.Image = pbProgress1.Image;
                }
            }
            if (mainPortData[1].haveRedu)
            {
               
                if (mainPortData[1].reduPort == 0)
                {
                    lblProgress1.Text = lblProgress2.Text;
                    pbProgress1.Image = pbProgress2.Image;
                }
                else if(mainPortData[1].reduPort ==2)
                {
                    lblProgress3.Text = lblProgress2.Text;
                    pbProgress3.Image = pbProgress2.Image;
                }
                else if (mainPortData[1].reduPort == 3)
                {
                    lblProgress4.Text = lblProgress2.Text;
                    pbProgress4.Image = pbProgress2.Image;
                }
            }
           
            if (mainPortData[2].haveRedu)
            {
                if (mainPortData[2].reduPort == 0)
                {
                    lblProgress1.Text = lblProgress3.Text;
                    pbProgress1.Image = pbProgress3.Image;
                }
                else if (mainPortData[2].reduPort == 1)
                {
                    lblProgress2.Text = lblProgress3.Text;
                    pbProgress2.Image = pbProgress3.Image;
                }
                else if (mainPortData[2].reduPort == 3)
                {
                    lblProgress4.Text = lblProgress3.Text;
                    pbProgress4.Image = pbProgress3.Image;
                }
            }
            if (mainPortData[3].haveRedu)
            {
                if (mainPortData[3].reduPort == 0)
                {                  
                    lblProgress1.Text = lblProgress4.Text;
                    pbProgress1.Image = pbProgress4.Image;
                }
                else if (mainPortData[3].reduPort == 1)
                {                   
                    lblProgress2.Text = lblProgress4.Text;
                    pbProgress2.Image = pbProgress4.Image;
                }
                else if (mainPortData[3].reduPort == 2)
                {                   
                    lblProgress3.Text = lblProgress4.Text;
                    pbProgress3.Image = pbProgress4.Image;
                }
            }
            
            #endregion
        }

        /// <summary>
        /// Returns the chosen file path. It returns null both when the dialog is cancelled and when
        /// it throws, so callers cannot tell these two cases apart.
        /// </summary>
        private string LoadFrom(string filter)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = filter;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog.FileName;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Suggests Model_1.CON with the CON filter, and RestoreDirectory puts the working
        /// directory back after the dialog. It returns null on cancel or on any exception.
        /// </summary>
        private string SaveTo()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "CON files (*.CON)|*.CON";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.FileName = "Model_1.CON";
                saveFileDialog.RestoreDirectory = true;


                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog.FileName;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// JudgeErrorNew runs first so that modes and sizes are normalised before any child window
        /// is built from them. Windows are then added to the WinGroup, plWindow, inNum and index
        /// entries that already exist, so anything shown before stays in place unless it was
        /// cleared earlier.
        /// </summary>
        private void DataApply(CMainPortData[] data)
        {
            JudgeErrorNew();
            for (int i = 0; i < 4; i++)
            {

                for (int j = 0; j < data[i].GetParameter().Length; j++)
                {
                    // The child gets its index j inside the port, its parameter, its port's data,
                    // and the current zoom, so it appears at the current scale.
                    WinPicture_Child winPic = new WinPicture_Child(this, j, data[i].GetParameter()[j], mainPortData[i], m_nPlWindow_Scale);

                    WinGroup[i].Add(winPic);

                    plWindow.Controls.Add(winPic);
                    // SetUnitPoint is called after the child joins plWindow.Controls.
                    winPic.SetUnitPoint();
                    // The unit count grows by the grid size. For example, a parameter with Num_X 4
                    // and Num_Y 3 adds 12 to inNum for that port.
                    inNum[i] = inNum[i] + data[i].GetParameter()[j].Num_X * data[i].GetParameter()[j].Num_Y;
                    index[i]++;

                }
            }

            // Redundancy images and monitoring start only after all four ports' windows exist.
            InitReduImage();
            RunReduMonitor();
        }

        /// <summary>
        /// The isOld argument is not used. The result is whatever SendColorProtocol returns for
        /// SPdata.
        /// </summary>
        bool Send(bool isOld)
        {
            return _Send.SendColorProtocol(SPdata);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        void Savefile()
        {
            // The settings folder is created if needed, so both the XML and the JSON writes have a
            // target directory.
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }

            // The software type is stored in port 0 before the array is attached to SPdata, so
            // both saved files include it.
            mainPortData[0].m_nSoftVersion = (int)CConstant.m_mainType;
            // SPdata.ScreenPara is set to the same mainPortData array object, so the serializers
            // write the live port data.
            SPdata.ScreenPara = mainPortData;
            ///保存为Xml文件
            CUtilities.SaveToXml(_setPath + "\\" + _setName, SPdata);

            ///保存为Json文件
            SaveJsonFile();
        }

        /// <summary>
        /// 保存为Json文件
        /// </summary>
        private void SaveJsonFile()
        {
            // Json.NET serializes all of SPdata. FileMode.Create overwrites any earlier
            // DeviceJson.txt, and the text is encoded with the platform's Encoding.Default rather
            // than a fixed encoding.
            string jsons = JsonConvert.SerializeObject(SPdata);
            FileStream fs = new FileStream(_setPath + "\\DeviceJson.txt",FileMode.Create);
            byte[] buff = System.Text.Encoding.Default.GetBytes(jsons);
            fs.Write(buff, 0, buff.Length);
            fs.Flush();
            // Close is called only after Write and Flush succeed. If an exception occurs, the
            // FileStream is not closed here.
            fs.Close();
        }

        /// <summary>
        /// Makes sure at least one product exists, then reads the selected product's label and
        /// module size out of its name. With the default name, splitting on '(', ')', ':', ',', CR
        /// and LF and dropping empty entries gives "C30 P3.9 ", " 宽", "128", "高" and "128 ". Index
        /// 0 becomes the label, and indexes 2 and 4 become Size_X and Size_Y.
        /// </summary>
        private void ProductNameSet()
        {
            if (SPdata.productName.Count == 0)
            {
                string names = "C30 P3.9 ( 宽:128,高:128 )";
                SPdata.productName = new List<string>();
                SPdata.productName.Add(names);

                //首次创建产品需要填充至少一个亮度参数
                List<CLightMode> listLight = new List<CLightMode>();
                // The first product gets one array of four CLightMode entries, which is enough
                // brightness settings for all four ports.
                for (int i = 0; i < 4; i++)
                {
                    CLightMode lightMode = new CLightMode();
                    listLight.Add(lightMode);
                }
                SPdata.lightmode.Add(listLight.ToArray());
            }

            string[] names_ = null;
            // If SelectIndex is out of range, it is reset to 0 and the first product is used.
            if (SPdata.SelectIndex < SPdata.productName.Count)
            {
                names_ = SPdata.productName[SPdata.SelectIndex].Split("():,\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                SPdata.SelectIndex = 0;
                names_ = SPdata.productName[0].Split("():,\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }

            lblProduct.Text = names_[0];
            Size_X = int.Parse(names_[2]);
            // int.Parse accepts the trailing space in "128 " because its default number style
            // allows surrounding white space.
            Size_Y = int.Parse(names_[4]);

            // The maxima are whole-screen size divided by module size, using integer division. For
            // example, a width of 1920 with 128-wide modules allows at most 15 across.
            numWidth_number.Maximum = CConstant.WholeWidth / Size_X;
            numHeight_number.Maximum = CConstant.WholeHight / Size_Y;
        }

        /// <summary>
        /// 滚轮事件,(首次是在contain)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only Ctrl on its own counts as zoom, because the test is an exact match. Ctrl with
            // Shift, for example, falls through to scrolling.
            if (ModifierKeys == Keys.Control)
            {

                //不知道具体出处将滚动条先归零，不然会报错Page无法大于。。。
                vScrollBarEx1.Value = 0;
                hScrollBarEx1.Value = 0;
                // A standard wheel notch has a delta of 120, which changes the zoom by 10
                // percentage points. The limits are checked only in the direction of movement: at
                // most 1000 when zooming in and at least 20 when zooming out.
                m_nPlWindow_Scale += e.Delta / 12;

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
                // The panel is resized to the whole screen at the new percentage. For example, a
                // width of 1920 at 150% gives 2880 pixels.
                int nWidth = (int)(CConstant.WholeWidth * m_nPlWindow_Scale / 100.0);
                int nheight = (int)(CConstant.WholeHight * m_nPlWindow_Scale / 100.0);
                plWindow.Height = nheight;
                plWindow.Width = nWidth;
                // Every child in every port group is rescaled to the same percentage, so all
                // children stay in line with the panel.
                for (int q = 0; q < WinGroup.Length; q++)
                {
                    foreach (WinPicture_Child win in WinGroup[q])
                    {
                        win.PercentageWindow(m_nPlWindow_Scale);
                    }
                }
            }
            else
            {
                Point point = MousePosition; // 取得鼠标位于屏体上的坐标
                if (plParent.RectangleToScreen(plParent.DisplayRectangle).Contains(point))
                { // 鼠标当前位置在窗体内
                    // Wheel scrolling applies only while the pointer is over plParent. Changing
                    // Value also fires the vertical reposition handler.
                    // Kept inside the bar's range, as in the micro editor.
                    vScrollBarEx1.Value = Math.Max(vScrollBarEx1.Minimum, Math.Min(vScrollBarEx1.Maximum, vScrollBarEx1.Value - e.Delta / 12));
                }
            }
        }

        /// <summary>
        /// 滚动条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBarEx1_ValueChanged(object sender, EventArgs e)
        {
            // Turns the scroll value into a vertical panel offset. The height by which the panel
            // overflows its parent is divided by 90 before it is multiplied by the value. For
            // example, an overflow of 950 gives 950 / 90 = 10 pixels per step, so a value of 45
            // moves the panel up 450. At the last reachable value, Maximum + 1 - LargeChange or
            // above, the offset is set to the overflow plus 1, which lines up the bottom edges.
            int vValue;
            if (vScrollBarEx1.Value >= vScrollBarEx1.Maximum + 1 - vScrollBarEx1.LargeChange)
            {
                vValue = plWindow.Height - plParent.Height + 1;
            }
            else
            {
                vValue = (plWindow.Height - plParent.Height) / 90 * vScrollBarEx1.Value;
            }
            plWindow.Top = -vValue;
        }

        /// <summary>
        /// 滚动条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBarEx1_Scroll(object sender, ScrollEventArgs e)
        {
            // Works the same way as the vertical mapping, but only on Scroll events. The
            // end-of-range case needs exactly Maximum + 1 - LargeChange rather than that value or
            // more.
            int hValue;
            if (hScrollBarEx1.Value == hScrollBarEx1.Maximum + 1 - hScrollBarEx1.LargeChange)
            {
                hValue = plWindow.Width - plParent.Width + 1;
            }
            else
            {
                hValue = (plWindow.Width - plParent.Width) / 90 * hScrollBarEx1.Value;
            }
            plWindow.Left = -hValue;
        }

        /// <summary>
        /// 菜单条目鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFile_MouseEnter(object sender, EventArgs e)
        {
            // The label is the event sender, so any menu label wired to this handler gets the
            // hover image.
            Label lbl = (Label)sender;
            lbl.Image = Properties.Resources.文件按钮1;
        }

        /// <summary>
        /// 菜单条目鼠标移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFile_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            lbl.Image = null;
        }

        /// <summary>
        /// 菜单条目鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFile_MouseDown(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            // Pressing the mouse shows the pressed image, and the mouse-up handler clears it.
            lbl.Image = Properties.Resources.文件按钮2;
        }

        /// <summary>
        /// 菜单显示子菜单列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFile_MouseUp(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            // The Tag must convert to a number. It selects which menu ShowItem opens.
            int tag = Convert.ToInt16(lbl.Tag);
            if (e.Button == MouseButtons.Left)
            {
                ShowItem(tag, lbl);
            }
            // The image is cleared after every mouse-up, including right-button releases that open
            // nothing.
            lbl.Image = null;
        }

        /// <summary>
        /// Tags 0 to 3 open their context menu at the label's bottom-left corner. Tag 4 opens the
        /// about box modally, and any other tag does nothing.
        /// </summary>
        private void ShowItem(int tag, Label lb)
        {
            switch (tag)
            {
                case 0:
                    cmsFile.Show(lb, new Point(0, lb.Size.Height));
                    break;
                case 1:
                    cmsFundation.Show(lb, new Point(0, lb.Size.Height));
                    break;
                case 2:
                    cmsTest.Show(lb, new Point(0, lb.Size.Height));
                    break;
                case 3:
                    cmsSetting.Show(lb, new Point(0, lb.Size.Height));
                    break;
                case 4:
                    AboutBox1 aboutBox = new AboutBox1();
                    aboutBox.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// 端口选择响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pbPort1_Click(object sender, EventArgs e)
        {
            // The cast requires the Click to come from the mouse. Right-click opens the redundancy
            // menu for the port given by the PictureBox Tag. Any other button selects that port.
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Right)
            {
                PictureBox pb = (PictureBox)sender;
                cmsReduSet.Show(pb, new Point(0, pb.Size.Height));

                // The Tag must hold a port index from 0 to 3. It is kept in m_nReduPort so the
                // menu's commands know which port was clicked.
                m_nReduPort = int.Parse(pb.Tag.ToString());
                // Every target item is hidden first. Only the items allowed below are shown again,
                // so nothing left over from an earlier right-click stays visible.
                p1ReduPort.Visible = false;
                p2ReduPort.Visible = false;
                p3ReduPort.Visible = false;
                p4ReduPort.Visible = false;
                relieveRedu.Visible = false;

                // A port that is already a redundancy port offers only the release command. Copy,
                // paste and new links are hidden.
                if (mainPortData[m_nReduPort].IsRedu)
                {
                    relieveRedu.Visible = true;
                    tsmiCopy.Visible = false;// 将复制和粘贴隐藏
                    tsmiPaste.Visible = false;
                    return;
                }
                tsmiCopy.Visible = true;
                tsmiPaste.Visible = true;

                // For an unlinked port, another port is offered as a target only if it is neither
                // IsRedu nor haveRedu. The clicked port's own item stays hidden.
                switch (m_nReduPort)
                {
                    case 0:
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu)
                        {
                            p2ReduPort.Visible = true;
                        }
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu)
                        {
                            p3ReduPort.Visible = true;
                        }
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu)
                        {
                            p4ReduPort.Visible = true;
                        }
                        break;
                    case 1:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu)
                        {
                            p1ReduPort.Visible = true;
                        }
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu)
                        {
                            p3ReduPort.Visible = true;
                        }
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu)
                        {
                            p4ReduPort.Visible = true;
                        }
                        break;
                    case 2:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu)
                        {
                            p1ReduPort.Visible = true;
                        }
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu)
                        {
                            p2ReduPort.Visible = true;
                        }
                        p3ReduPort.Visible = false;
                        if (!mainPortData[3].IsRedu && !mainPortData[3].haveRedu)
                        {
                            p4ReduPort.Visible = true;
                        }
                        break;
                    case 3:
                        if (!mainPortData[0].IsRedu && !mainPortData[0].haveRedu)
                        {
                            p1ReduPort.Visible = true;
                        }
                        if (!mainPortData[1].IsRedu && !mainPortData[1].haveRedu)
                        {
                            p2ReduPort.Visible = true;
                        }
                        if (!mainPortData[2].IsRedu && !mainPortData[2].haveRedu)
                        {
                            p3ReduPort.Visible = true;
                        }
                        p4ReduPort.Visible = false;
                        break;
                }
            }
            else
            {
                //关闭菜单后才响应
                if (!cmsReduSet.IsDisposed)
                {
                    PictureBox pb = (PictureBox)sender;
                    int tag = int.Parse(pb.Tag.ToString());
                    // A left-click selects the port as the main port, unless that port is a
                    // redundancy port. Passing -1 to SetSelect deselects every child window.
                    if (!mainPortData[tag].IsRedu)
                    {
                        mainPort = tag;
                        SetSelect(-1, mainPort);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据数据设置被选择的框
        /// </summary>
        /// <param name="index"></param>
        public void SetSelect(int index, int Port)
        {
            // Stores the selected window index and port. It then walks every group, highlighting
            // the child whose port and index match and unhighlighting all the others. The product,
            // module size, rotation and count controls are filled from the highlighted child. With
            // index -1, no child matches, and only the unhighlighting and ChangeImage happen.
            inSelectWin = index;
            mainPort = Port;//当前端口为首次判断点击的是哪个端口，会随着点击区域更改
            for (int i = 0; i < WinGroup.Length; i++)
            {
                foreach (WinPicture_Child win in WinGroup[i])
                {
                    if (i == Port && win.GetIndex() == index)
                    {
                        win.GetBool(true);
                        lblProduct.Text = win.parameter.strProductName;

                        int x = win.parameter.Size_X;
                        int y = win.parameter.Size_Y;
                        //若是倒向，高宽是反着的
                        if (win.parameter.Rotation == 1 || win.parameter.Rotation == 3)
                        {
                            Size_Y = win.parameter.Size_X;
                            Size_X = win.parameter.Size_Y;

                        }
                        else
                        {
                            Size_X = win.parameter.Size_X;
                            Size_Y = win.parameter.Size_Y;
                        }
                        #region 设置显示倒向
                        switch (win.parameter.Rotation)
                        {
                            case 0:
                                lblRotation.Text = "0°";
                                break;
                            case 1:
                                lblRotation.Text = "90°";
                                break;
                            case 2:
                                lblRotation.Text = "180°";
                                break;
                            case 3:
                                lblRotation.Text = "270°";
                                break;
                        }
                        #endregion

                        // NumericUpDown rejects a Value outside its current range, so the maxima
                        // are set before the counts.
                        numWidth_number.Maximum = CConstant.WholeWidth / x;
                        numHeight_number.Maximum = CConstant.WholeHight / y;
                        // Setting Value throws if the count is above the maximum just set, so a
                        // stored count larger than the screen allows stops the loop here.
                        numWidth_number.Value = win.parameter.Num_X;
                        numHeight_number.Value = win.parameter.Num_Y;
                    }
                    else
                    {
                        win.GetBool(false);
                    }
                }
            }
            // ChangeImage runs for the given port even when no child matched.
            ChangeImage(Port);
        }

        #region 接口重写

        /// <summary>
        /// Applies a drag position to the selected window. If nothing is selected, the call is
        /// ignored.
        /// </summary>
        public void SetState(Point p)
        {
            if (inSelectWin == -1)
            {
                return;
            }

            Point point;
            if (m_bAutoLink)
            {
                // With auto-link on, the dragged position is replaced by whatever GetCloseSpace
                // returns.
                point = GetCloseSpace();
                
            }
            else
            {
                // Converts a position at the current zoom back to 100% scale. For example, x = 300
                // at 150% zoom becomes 300 * 100 / 150 = 200.
                point = new Point(p.X * 100 / m_nPlWindow_Scale, p.Y * 100 / m_nPlWindow_Scale);
            }
            // NumericUpDown throws when given a value outside its range. Because the number boxes
            // are set first, a bad position also leaves the parameter Location and the child
            // window unchanged. The exception is swallowed.
            try
            {
                numStart_X.Value = point.X;
                numStart_Y.Value = point.Y;
                mainPortData[mainPort].GetParameter()[inSelectWin].Location = point;
                WinGroup[mainPort][inSelectWin].SetChangeData(point.X, point.Y);
            }
            catch
            {

            }

            // The port check and the connection images run again whether or not the position was
            // stored.
            JudgeErrorNew();
            
            ConnectedImage();
        }

        /// <summary>
        /// Left empty, so calling it does nothing here.
        /// </summary>
        public void SetSize(int index, Size s)
        {
        }

        /// <summary>
        /// Left empty, so deleting through this member does nothing.
        /// </summary>
        public void DeleteWin(int index)
        {
        }

        /// <summary>
        /// Left empty, so calling it does nothing here.
        /// </summary>
        public void JudgeT10Mode()
        {
        }

        /// <summary>
        /// Left empty, so calling it sends nothing.
        /// </summary>
        public void SendDisPortData(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Turns on user painting with optimized double buffering, painting everything in WM_PAINT,
        /// redrawing on resize, and transparent back colors. It turns off Selectable, and
        /// UpdateStyles applies the new styles to the existing window.
        /// </summary>
        private void SetStyles()
        {
            base.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.Selectable, false);
            this.UpdateStyles();
        }
    }

}
