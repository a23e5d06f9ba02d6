/*
 * Lets the user lay out display windows on a panel, pick a connection order for each window, and
 * push the layout to the hardware. Window data lives in the mainPortData array, one CMainPortData
 * per main port. Clicking a connection box for the selected window fills in its order, start
 * index, view addresses and physical addresses, then calDisConnectData hands out distributor slots
 * from counters kept on that port. Send and Save set m_isSave and start backgroundWorker1, whose
 * DoWork copies mainPortData and sends the protocol steps in a fixed order, stopping at the first
 * step that reports failure. Adding a window is a press–move–click–release sequence shared through
 * the blAddWindow flag, and opening a config file replaces SPdata and mainPortData together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BelreDor.DAL;
using BelreDor.Language;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.Interface;
using System.IO;
using log4net;

namespace BelreDor
{
    #region 接口输出
    public partial class FrmContainerM : Paway.Windows.Forms._360Form, I_WindowInterface, ICorrection
    {
        #region 定时查询变量和函数
        private byte[] sendByteNew;
        #endregion

        #region T10查询
        /// <summary>
        /// 分配器逐个查询,判断是否可编程以及可编程口数.
        /// 如果可编程,判断使用口数是否超出可编程口数.
        /// </summary>
        public void JudgeT10Mode_1(int nPortNum)
        {
            // The out size's Width is the port's programmable port count from the T10 check; the
            // bool says whether the port's use stays within it.
            Size temStanPortNum;
            bool blT10IsAlright = _Send.T10JudgeBeyong(mainPortData[nPortNum], SPdata.Transmit, out temStanPortNum);

            // Mode2Byte turns the programmable port count into the byte code that is compared
            // across ports.
            int temPortByte = _Send.Mode2Byte(temStanPortNum.Width, true);
            // Port 0 sets the reference code, so it can only fail when T10JudgeBeyong returns
            // false. The other ports are compared with port 0's code, so port 0 has to be judged
            // before them.
            if (nPortNum == 0)
            {
                SPdata.SetDswtPhyAddr((byte)temPortByte);
            }
            if (blT10IsAlright == false || temPortByte != SPdata.DswtPhyAddr)
            {

                // Only ports 0 to 3 have a progress label and icon, so an error on any higher port
                // is not shown.
                switch (nPortNum)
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
        #endregion

        #region NewWindow
        /// <summary>
        /// Add some flags to the set of bit flags that are used to parse controls.
        /// </summary>
        private void SetStyles()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make the form paint itself
            // through one buffered WM_PAINT pass. ResizeRedraw repaints the whole surface after a
            // resize.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // Not selectable, so the form surface does not take keyboard focus when clicked.
            SetStyle(ControlStyles.Selectable, false);
            // Applies the style bits set above to the existing window handle.
            UpdateStyles();
        }

        /// <summary>
        /// 改变端口图片效果
        /// </summary>
        private void ChangeImage(int port)
        {
            // Shows the given port's picture in its "2" variant and resets the other three to
            // their "1" variant. A port flagged IsRedu is skipped, so its redundancy picture from
            // InitReduImage stays. A null mainPortData updates all four, and a port outside 0–3
            // changes nothing. For example, port 2 gives p11, p21, p32 and p41.
            switch (port)
            {
                case 0:
                    if (mainPortData == null || !mainPortData[0].IsRedu)
                    {
                        pbPort1.Image = Properties.Resources.p12;
                    }
                    if (mainPortData == null || !mainPortData[1].IsRedu)
                    {
                        pbPort2.Image = Properties.Resources.p21;
                    }
                    if (mainPortData == null || !mainPortData[2].IsRedu)
                    {
                        pbPort3.Image = Properties.Resources.p31;
                    }
                    if (mainPortData == null || !mainPortData[3].IsRedu)
                    {
                        pbPort4.Image = Properties.Resources.p41;
                    }
                    break;
                case 1:
                    if (mainPortData == null || !mainPortData[0].IsRedu)
                    {
                        pbPort1.Image = Properties.Resources.p11;
                    }
                    if (mainPortData == null || !mainPortData[1].IsRedu)
                    {
                        pbPort2.Image = Properties.Resources.p22;
                    }
                    if (mainPortData == null || !mainPortData[2].IsRedu)
                    {
                        pbPort3.Image = Properties.Resources.p31;
                    }
                    if (mainPortData == null || !mainPortData[3].IsRedu)
                    {
                        pbPort4.Image = Properties.Resources.p41;
                    }
                    break;
                case 2:
                    if (mainPortData == null || !mainPortData[0].IsRedu)
                    {
                        pbPort1.Image = Properties.Resources.p11;
                    }
                    if (mainPortData == null || !mainPortData[1].IsRedu)
                    {
                        pbPort2.Image = Properties.Resources.p21;
                    }
                    if (mainPortData == null || !mainPortData[2].IsRedu)
                    {
                        pbPort3.Image = Properties.Resources.p32;
                    }
                    if (mainPortData == null || !mainPortData[3].IsRedu)
                    {
                        pbPort4.Image = Properties.Resources.p41;
                    }
                    break;
                case 3:
                    if (mainPortData == null || !mainPortData[0].IsRedu)
                    {
                        pbPort1.Image = Properties.Resources.p11;
                    }
                    if (mainPortData == null || !mainPortData[1].IsRedu)
                    {
                        pbPort2.Image = Properties.Resources.p21;
                    }
                    if (mainPortData == null || !mainPortData[2].IsRedu)
                    {
                        pbPort3.Image = Properties.Resources.p31;
                    }
                    if (mainPortData == null || !mainPortData[3].IsRedu)
                    {
                        pbPort4.Image = Properties.Resources.p42;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 上位机启动时,根据冗余口的设置,屏体图片应随之改变.
        /// </summary>
        private void InitReduImage()
        {
            // For each redundant port, shows the highlighted picture of the port named by
            // Redu2port, so a port that backs up another looks like that port. A Redu2port equal
            // to the port's own index, or a value with no case, leaves the picture as it is. Needs
            // mainPortData to hold at least four entries.
            if (mainPortData[0].IsRedu)
            {
                switch (mainPortData[0].Redu2port)
                {
                    case 0:
                        break;
                    case 1:
                        pbPort1.Image = Properties.Resources.p22;
                        break;
                    case 2:
                        pbPort1.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        pbPort1.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[1].IsRedu)
            {
                switch (mainPortData[1].Redu2port)
                {
                    case 0:
                        pbPort2.Image = Properties.Resources.p12;
                        break;
                    case 2:
                        pbPort2.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        pbPort2.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[2].IsRedu)
            {
                switch (mainPortData[2].Redu2port)
                {
                    case 0:
                        pbPort3.Image = Properties.Resources.p12;
                        break;
                    case 1:
                        pbPort3.Image = Properties.Resources.p22;
                        break;
                    case 3:
                        pbPort3.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[3].IsRedu)
            {
                switch (mainPortData[3].Redu2port)
                {
                    case 0:
                        pbPort4.Image = Properties.Resources.p12;
                        break;
                    case 1:
                        pbPort4.Image = Properties.Resources.p22;
                        break;
                    case 2:
                        pbPort4.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the order image.
        /// </summary>
        /// <param name="_order">The _order.</param>
        /// <param name="result">if set to <c>true</c> [result].</param>
        /// <returns></returns>
        internal static System.Drawing.Image GetOrderImage(int _order, bool result)
        {
            // Orders 0–7 map to S1–S8 and orders 8–15 to Z1–Z8. result true picks the "_1" variant
            // used while hovering, and false the plain one. For example, order 10 with false gives
            // Z3. An order outside 0–15 keeps the S1_1 default.
            System.Drawing.Image tempImage = Properties.Resources.S1_1;
            switch (_order)
            {
                case 0:
                    if (result)
                    {
                        tempImage = Properties.Resources.S1_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S1;
                    }
                    break;
                case 1:
                    if (result)
                    {
                        tempImage = Properties.Resources.S2_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S2;
                    }
                    break;
                case 2:
                    if (result)
                    {
                        tempImage = Properties.Resources.S3_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S3;
                    }
                    break;
                case 3:
                    if (result)
                    {
                        tempImage = Properties.Resources.S4_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S4;
                    }
                    break;
                case 4:
                    if (result)
                    {
                        tempImage = Properties.Resources.S5_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S5;
                    }
                    break;
                case 5:
                    if (result)
                    {
                        tempImage = Properties.Resources.S6_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S6;
                    }
                    break;
                case 6:
                    if (result)
                    {
                        tempImage = Properties.Resources.S7_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S7;
                    }
                    break;
                case 7:
                    if (result)
                    {
                        tempImage = Properties.Resources.S8_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.S8;
                    }

                    break;
                case 8:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z1_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z1;
                    }
                    break;
                case 9:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z2_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z2;
                    }
                    break;
                case 10:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z3_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z3;
                    }
                    break;
                case 11:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z4_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z4;
                    }
                    break;
                case 12:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z5_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z5;
                    }
                    break;
                case 13:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z6_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z6;
                    }
                    break;
                case 14:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z7_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z7;
                    }
                    break;
                case 15:
                    if (result)
                    {
                        tempImage = Properties.Resources.Z8_1;
                    }
                    else
                    {
                        tempImage = Properties.Resources.Z8;
                    }
                    break;
                default:
                    break;
            }
            return tempImage;
        }

        /// <summary>
        /// 连接前图片显示
        /// </summary>
        private void ConnectedImage()
        {
            // The same test guards the pBoxConnect handlers. In manual mode, with no selected
            // window, or when the selected window already has view addresses, no order can be
            // picked, so all sixteen boxes get the "_11" variant. Otherwise they get the plain
            // pickable images. Box n uses the family of order n−1 in GetOrderImage.
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                pBoxConnect1.Image = Properties.Resources.S1_11;
                pBoxConnect2.Image = Properties.Resources.S2_11;
                pBoxConnect3.Image = Properties.Resources.S3_11;
                pBoxConnect4.Image = Properties.Resources.S4_11;
                pBoxConnect5.Image = Properties.Resources.S5_11;
                pBoxConnect6.Image = Properties.Resources.S6_11;
                pBoxConnect7.Image = Properties.Resources.S7_11;
                pBoxConnect8.Image = Properties.Resources.S8_11;
                pBoxConnect9.Image = Properties.Resources.Z1_11;
                pBoxConnect10.Image = Properties.Resources.Z2_11;
                pBoxConnect11.Image = Properties.Resources.Z3_11;
                pBoxConnect12.Image = Properties.Resources.Z4_11;
                pBoxConnect13.Image = Properties.Resources.Z5_11;
                pBoxConnect14.Image = Properties.Resources.Z6_11;
                pBoxConnect15.Image = Properties.Resources.Z7_11;
                pBoxConnect16.Image = Properties.Resources.Z8_11;
            }
            else
            {
                pBoxConnect1.Image = Properties.Resources.S1;
                pBoxConnect2.Image = Properties.Resources.S2;
                pBoxConnect3.Image = Properties.Resources.S3;
                pBoxConnect4.Image = Properties.Resources.S4;
                pBoxConnect5.Image = Properties.Resources.S5;
                pBoxConnect6.Image = Properties.Resources.S6;
                pBoxConnect7.Image = Properties.Resources.S7;
                pBoxConnect8.Image = Properties.Resources.S8;
                pBoxConnect9.Image = Properties.Resources.Z1;
                pBoxConnect10.Image = Properties.Resources.Z2;
                pBoxConnect11.Image = Properties.Resources.Z3;
                pBoxConnect12.Image = Properties.Resources.Z4;
                pBoxConnect13.Image = Properties.Resources.Z5;
                pBoxConnect14.Image = Properties.Resources.Z6;
                pBoxConnect15.Image = Properties.Resources.Z7;
                pBoxConnect16.Image = Properties.Resources.Z8;
            }
        }

        /// <summary>
        /// Looks up the text for a connection order: the key is "String" plus (order + 3), so order
        /// 5 reads String8. Orders outside 0–15 return an empty string.
        /// </summary>
        internal static string GetDisplayString(int _order, System.ComponentModel.ComponentResourceManager _resources)
        {
            string temStr = "";
            switch (_order)
            {
                case 0:
                    temStr = _resources.GetString("String3");
                    break;
                case 1:
                    temStr = _resources.GetString("String4");
                    break;
                case 2:
                    temStr = _resources.GetString("String5");
                    break;
                case 3:
                    temStr = _resources.GetString("String6");
                    break;
                case 4:
                    temStr = _resources.GetString("String7");
                    break;
                case 5:
                    temStr = _resources.GetString("String8");
                    break;
                case 6:
                    temStr = _resources.GetString("String9");
                    break;
                case 7:
                    temStr = _resources.GetString("String10");
                    break;
                case 8:
                    temStr = _resources.GetString("String11");
                    break;
                case 9:
                    temStr = _resources.GetString("String12");
                    break;
                case 10:
                    temStr = _resources.GetString("String13");
                    break;
                case 11:
                    temStr = _resources.GetString("String14");
                    break;
                case 12:
                    temStr = _resources.GetString("String15");
                    break;
                case 13:
                    temStr = _resources.GetString("String16");
                    break;
                case 14:
                    temStr = _resources.GetString("String17");
                    break;
                case 15:
                    temStr = _resources.GetString("String18");
                    break;
                default:
                    break;
            }
            return temStr;
        }

        /// <summary>
        /// The dialog gets m_bWindowIsNull, which is true only when none of the first four WinGroup
        /// lists holds a window. An empty or null list does not count as having windows.
        /// </summary>
        private void lblProduct_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //新建窗口时,如果当前屏体还有其他窗口未删除,不能修改发送盒类型,只能删除所有窗口后修改.
                bool isWindowNull = true;
                for (int i = 0; i < 4; i++)
                {
                    if (WinGroup[i] != null)
                    {
                        if (WinGroup[i].Count != 0)
                        {
                            isWindowNull = false;
                            break;
                        }
                    }
                }
                if (new FrmDistrobutorModel(SPdata) { m_bWindowIsNull = isWindowNull }.ShowDialog() == DialogResult.OK)
                {
                    // The product label is refreshed only when the dialog was confirmed.
                    ProductNameSet();
                }
                // Copied even after a cancel. calDisConnectData uses this value as the
                // per-distributor port limit.
                CConstant.m_nDisMaxPort = SPdata.m_nDisPortNum;
            }
        }

        /// <summary>
        /// Hover image for the product label. _121 is its normal image.
        /// </summary>
        private void lblProduct_MouseEnter(object sender, EventArgs e)
        {
            lblProduct.Image = Properties.Resources._122;
        }

        private void lblProduct_MouseLeave(object sender, EventArgs e)
        {
            lblProduct.Image = Properties.Resources._121;
        }

        /// <summary>
        /// Opens the rotation menu beside the label: x equals the label width, so the menu's left
        /// edge lines up with the label's right edge.
        /// </summary>
        private void lblRotation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ctmsRotation.Show(lblRotation, new Point(lblRotation.Size.Width, 0));
            }
        }

        /// <summary>
        /// The rotation label uses the same hover and normal images as the product label.
        /// </summary>
        private void lblRotation_MouseEnter(object sender, EventArgs e)
        {
            lblRotation.Image = Properties.Resources._122;
        }

        private void lblRotation_MouseLeave(object sender, EventArgs e)
        {
            lblRotation.Image = Properties.Resources._121;
        }

        /// <summary>
        /// fasong3 is the pressed image, fasong2 the hover image and fasong1 the normal image,
        /// restored on leave and on release.
        /// </summary>
        private void lblSend_MouseDown(object sender, MouseEventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong3;
        }

        private void lblSend_MouseEnter(object sender, EventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong2;
        }

        private void lblSend_MouseLeave(object sender, EventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong1;
        }

        /// <summary>
        /// m_isSave = false marks a plain send. DoWork passes the flag on to the "New" T10 and
        /// micro-card protocol calls.
        /// </summary>
        private void lblSend_MouseUp(object sender, MouseEventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong1;
            // While the worker is still running a release does nothing, so two sends never
            // overlap.
            if (!backgroundWorker1.IsBusy)
            {
                m_isSave = false;
                // The worker is started before the modal progress dialog opens and is passed to
                // it. ShowDialog blocks this handler until the dialog closes.
                backgroundWorker1.RunWorkerAsync();
                FrmSendProcess tempProcess = new FrmSendProcess(backgroundWorker1);
                tempProcess.ShowDialog();
            }
        }

        /// <summary>
        /// The save label reuses the send label's three-state images.
        /// </summary>
        private void lblSave_MouseDown(object sender, MouseEventArgs e)
        {
            lblSave.Image = Properties.Resources.fasong3;
        }

        private void lblSave_MouseEnter(object sender, EventArgs e)
        {
            lblSave.Image = Properties.Resources.fasong2;
        }

        private void lblSave_MouseLeave(object sender, EventArgs e)
        {
            lblSave.Image = Properties.Resources.fasong1;
        }

        /// <summary>
        /// 计算有窗口的屏区数据组合后，屏显示的位置和大小
        /// </summary>
        private void CalScreenRange(ref Point location, ref Size size)
        {
            // Finds the rectangle that bounds every window in all WinGroup lists. The minimums
            // start at 65536 and the maximums at 0. For example, windows at (10,20) sized 100×50
            // and at (200,0) sized 40×40 give minimums (10,0) and maximums (240,70). That is
            // location (10,0) and size 230×70.
            int tempMinX_Logc = 65536;
            int tempMinY_Logc = 65536;
            int tempMaxX_Logc = 0;
            int tempMaxY_Logc = 0;
            for (int i = 0; i < WinGroup.Length; i++)
            {
                foreach (WinPicture_ChildM temWin in WinGroup[i])
                {
                    if (temWin.Left < tempMinX_Logc)
                    {
                        tempMinX_Logc = temWin.Left;
                    }
                    if (temWin.Top < tempMinY_Logc)
                    {
                        tempMinY_Logc = temWin.Top;
                    }
                    if (temWin.Left + temWin.Size.Width > tempMaxX_Logc)
                    {
                        tempMaxX_Logc = temWin.Left + temWin.Size.Width;
                    }
                    if (temWin.Top + temWin.Size.Height > tempMaxY_Logc)
                    {
                        tempMaxY_Logc = temWin.Top + temWin.Size.Height;
                    }
                }
            }
            location = new Point(tempMinX_Logc, tempMinY_Logc);
            size = new Size(tempMaxX_Logc - tempMinX_Logc, tempMaxY_Logc - tempMinY_Logc);
        }

        /// <summary>
        /// Same flow as Send, but m_isSave = true reaches the "New" protocol calls and marks the
        /// run as a save.
        /// </summary>
        private void lblSave_MouseUp(object sender, MouseEventArgs e)
        {
            lblSave.Image = Properties.Resources.fasong1;
            if (!backgroundWorker1.IsBusy)
            {
                m_isSave = true;
                backgroundWorker1.RunWorkerAsync();
                FrmSendProcess tempProcess = new FrmSendProcess(backgroundWorker1);
                tempProcess.ShowDialog();
            }
        }

        /// <summary>
        /// 发送线程.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Steps in order: LED range (only when SPorNet is 1),
            // colour protocol, main-port protocol, distributor mode, then T10 and micro-card only
            // if some window exists. Each checked failure sets Result to false and returns at
            // once.
            bool blSend = false;
            if (CConstant.SPorNet == 1)
            {
                // The range covers only the areas that hold windows, as computed by
                // CalScreenRange.
                Point tempScreenRange_Location = new Point(); //包围所有有窗口屏区显示的位置
                Size tempScreenRange_Size = new Size(); //包围所有有窗口屏区显示的大小
                CalScreenRange(ref tempScreenRange_Location, ref tempScreenRange_Size);
                CMethodUINew _method = new CMethodUINew();
                _method.SendLedSize(tempScreenRange_Location, tempScreenRange_Size);
            }
            blSend = _Send.SendColorProtocol(SPdata);
            if (!blSend)
            {
                e.Result = false;
                return;
            }
            // New CMainPortData objects are built from the current ones. The redundancy
            // calculation and every later send then work on this array, not on the mainPortData
            // field.
            CMainPortData[] tempMainPortData = new CMainPortData[this.mainPortData.Length];
            for (int i = 0; i < this.mainPortData.Length; i++)
            {
                tempMainPortData[i] = new CMainPortData(mainPortData[i]);
            }

            CCalculateMainPort.calReduPortBoxData_M(tempMainPortData);
            blSend = _Send.SendMainPortProtocol(tempMainPortData);
            if (!blSend)
            {
                e.Result = false;
                return;
            }
            blSend = _Send.SendTDisModeProtocol(tempMainPortData, SPdata);
            if (!blSend)
            {
                e.Result = false;
                return;
            }

            // NoWindow stays true unless some port has a non-null, non-empty _parameter list.
            bool NoWindow = true;
            for (int i = 0; i < tempMainPortData.Length; i++)
            {
                if (tempMainPortData[i]._parameter != null)
                {
                    if (tempMainPortData[i]._parameter.Count != 0)
                    {
                        NoWindow = false;
                        break;
                    }
                }
            }
            if (!NoWindow)
            {
                // The result of the first call is overwritten by the second. Only
                // SendT10PortProtocolNew decides whether the run stops here.
                blSend = _Send.SendT10PortProtocol(tempMainPortData);
                blSend = _Send.SendT10PortProtocolNew(tempMainPortData,this.m_isSave);
                if (blSend == false)
                {
                    e.Result = false;
                    return;
                }
                // Waits 200 ms after the T10 sends before the micro-card sends start.
                System.Threading.Thread.Sleep(200);
                blSend = _Send.SendMicroCardProtocol(tempMainPortData, SPdata);
                // As with T10, only the result of the "New" call reaches e.Result.
                blSend = _Send.SendMicroCardProtocolNew(tempMainPortData, SPdata, this.m_isSave);
            }
            // With no windows, Result is the true left by SendTDisModeProtocol, since every
            // earlier failure already returned.
            e.Result = blSend;
        }
        #endregion

        #region New_FrmMain
        /// <summary>
        /// Pbs the add_ mouse down.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void pbAdd_MouseDown(object sender, MouseEventArgs e)
        {
            // Add-window mode is armed only when a product has been set, meaning the product label
            // is not empty. Add3 marks the button as pressed.
            if (e.Button == MouseButtons.Left)
            {
                if (lblProduct.Text != "")
                {
                    pbAdd.Image = Properties.Resources.Add3;
                    blAddWindow = true;
                }
            }
        }

        private void pbAdd_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pbAdd_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Plwindows the mouse down.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void plWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press on the panel clears the drawn overlay, deselects any window and
            // refreshes the connection boxes, whether or not a window is being added.
            ClearPanel();
            SetSelect(-1, mainPort);
            ConnectedImage();

            if (blAddWindow)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point point;
                    Point ep = e.Location;
                    // Turns panel pixels into logical coordinates with the percent scale, using
                    // integer division. At scale 50 a click at (30,40) becomes (60,80); at scale
                    // 150, x = 31 becomes 20.
                    point = new Point(ep.X * 100 / m_nPlWindow_Scale, e.Location.Y * 100 / m_nPlWindow_Scale);
                    AddWindow(point);
                }
            }
        }

        /// <summary>
        /// Plwindows the mouse leave.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void plWindow_MouseLeave(object sender, EventArgs e)
        {
            // Wipes text drawn directly on the panel, such as the coordinate hint, once the cursor
            // leaves.
            Graphics g = plWindow.CreateGraphics();
            g.Clear(plWindow.BackColor);
        }

        /// <summary>
        /// Plwindows the mouse move.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void plWindow_MouseMove(object sender, MouseEventArgs e)
        {
            if (blAddWindow)
            {
                // Draws the logical cursor coordinates, computed the same way as in MouseDown, 10
                // px to the right of the cursor. ClearPanel runs first so the previous hint does
                // not remain.
                Graphics g = plWindow.CreateGraphics();
                ClearPanel();
                //鼠标移动时坐标随动
                String str = "X=" + (e.X * 100 / m_nPlWindow_Scale).ToString() + " Y=" + (e.Y * 100 / m_nPlWindow_Scale).ToString();
                g.DrawString(str, new Font("宋体", 10), new SolidBrush(Color.White), new Point(e.X + 10, e.Y));
            }
        }

        /// <summary>
        /// 窗口鼠标放开
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void plWindow_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release in add mode hides the panel's context menu, so finishing an
            // add does not leave the menu open.
            if (blAddWindow && e.Button == MouseButtons.Right)
            {
                plWindow.ContextMenuStrip.Visible = false;
            }
            //修改添加窗口按钮选中的图像
            pbAdd.Image = Properties.Resources.Add1;
            blAddWindow = false;
        }

        /// <summary>
        /// Applies the clicked order to the selected window. The guard matches ConnectedImage, and
        /// once ViewAddress is set here the window cannot be given another order.
        /// </summary>
        private void pBoxConnect_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
                {
                    return;
                }
                PictureBox temSender = (PictureBox)sender;
                // The box's Tag holds its order index, 0–15, as used by GetOrderImage and
                // GetDisplayString.
                int temTag = int.Parse(temSender.Tag.ToString());
                int temWidth = mainPortData[mainPort].GetParameter()[inSelectWin].Num_X;
                int temHeight = mainPortData[mainPort].GetParameter()[inSelectWin].Num_Y;
                mainPortData[mainPort].GetParameter()[inSelectWin].ConnectOrder = temTag;

                // The window's physical addresses continue from the port's running IndexOrder. For
                // example, IndexOrder 6 and a 3×2 window give DisPortStart 6, PhyAddress 6–11, and
                // the next IndexOrder is 12.
                mainPortData[mainPort].GetParameter()[inSelectWin].DisPortStart =
                    mainPortData[mainPort].IndexOrder;
                mainPortData[mainPort].IndexOrder += temWidth * temHeight;

                // ConnectMode2AddressArray builds the view address array for the chosen order and
                // the window's cell counts.
                Point[] temPoi = caculate.ConnectMode2AddressArray(temWidth, temHeight, temTag);
                mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress = temPoi;
                int tem = mainPortData[mainPort].GetParameter()[inSelectWin].DisPortStart;
                List<int> temList = new List<int>();
                for (int i = 0; i < temWidth * temHeight; i++)
                {
                    temList.Add(tem + i);
                }
                mainPortData[mainPort].GetParameter()[inSelectWin].PhyAddress = temList.ToArray();
                //分配器端口数据计算
                calDisConnectData(mainPortData[mainPort].GetParameter()[inSelectWin], mainPortData, mainPort);
                WinGroup[mainPort][inSelectWin].SetUnitPoint();
                // Refreshes the boxes. This window now has view addresses, so they switch to the
                // non-pickable images and the hint is hidden.
                ConnectedImage();
                lblNotifi.Visible = false;
            }
        }

        /// <summary>
        /// Hover preview: shows the highlighted image and the order's description, with the same
        /// guard as the click.
        /// </summary>
        private void pBoxConnect_MouseEnter(object sender, EventArgs e)
        {
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                return;
            }
            PictureBox temSender = (PictureBox)sender;
            int temTag = int.Parse(temSender.Tag.ToString());
            temSender.Image = GetOrderImage(temTag, true);
            lblNotifi.Text = GetDisplayString(temTag, _resources);
            Point xy;
            Point temLocation = temSender.Location;
            // Puts the hint 10 px left of the box and just below it. If it would pass the parent's
            // right edge it is pulled back. For example, parent width 300, hint width 120 and box
            // X 250 give 240, which is clamped to 180.
            xy = new Point(temLocation.X - 10, temSender.Location.Y + temSender.Height);
            if (xy.X + lblNotifi.Width > temSender.Parent.Width)
            {
                xy.X = temSender.Parent.Width - lblNotifi.Width;
            }
            lblNotifi.Location = xy;
            lblNotifi.Visible = true;
        }

        /// <summary>
        /// Restores the plain image and hides the hint when no order was picked.
        /// </summary>
        private void pBoxConnect_MouseLeave(object sender, EventArgs e)
        {
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                return;
            }
            PictureBox temSender = (PictureBox)sender;
            int temTag = int.Parse(temSender.Tag.ToString());
            temSender.Image = GetOrderImage(temTag, false);
            lblNotifi.Visible = false;
        }

        //计算分配器数据
        internal static void calDisConnectData(CWIN_Parameter parameter, CMainPortData[] mainPortData, int mainPort)
        {
            // Gives each physical address a (distributor index, port) pair, continuing from the
            // counters stored on the main port. The port wraps to 0 and the index advances when
            // the port reaches m_nDisMaxPort. For example, with limit 4, counters (0,2) and five
            // addresses, the pairs are (0,2), (0,3), (1,0), (1,1), (1,2), and the counters end at
            // (1,3).
            List<int> temDisArray = new List<int>();
            List<int> temPortArray = new List<int>();
            // With no physical addresses, the window's distributor fields and the port's counters
            // are left unchanged.
            if (parameter.PhyAddress == null)
            {
                return;
            }
            for (int i = 0; i < parameter.PhyAddress.Length; i++)
            {
                temDisArray.Add(mainPortData[mainPort].m_disIndexOrder);
                temPortArray.Add(mainPortData[mainPort].m_disPortOrder);
                mainPortData[mainPort].m_disPortOrder += 1;
                if (mainPortData[mainPort].m_disPortOrder >= CConstant.m_nDisMaxPort)
                {
                    mainPortData[mainPort].m_disIndexOrder += 1;
                    mainPortData[mainPort].m_disPortOrder = 0;
                }
            }
            if (temDisArray.Count == 0)
            {
                parameter.m_DisIndex = null;
                parameter.m_nDisPort = null;
            }
            else
            {
                parameter.m_DisIndex = temDisArray.ToArray();
                parameter.m_nDisPort = temPortArray.ToArray();
            }

            // Records each assigned port in its distributor's DisPortList. m_pDisInfo must have an
            // entry for every index handed out above.
            for (int i = 0; i < parameter.m_DisIndex.Length; i++)
            {
                mainPortData[mainPort].m_pDisInfo[parameter.m_DisIndex[i]].DisPortList.Add(parameter.m_nDisPort[i]);
            }
        }

        /// <summary>
        /// Acts only when switching from manual to auto. ConnectedImage is refreshed because Manual
        /// is part of its test.
        /// </summary>
        private void pbAuto_Click(object sender, EventArgs e)
        {
            if (CConstant.Manual)
            {
                pbAuto.Image = Properties.Resources._003;
                pbManu.Image = Properties.Resources._0021;
                CConstant.Manual = false;
                tsmiAutoConnect.Checked = true;
                ConnectedImage();
            }
        }

        /// <summary>
        /// The reverse of pbAuto_Click: acts only when switching from auto to manual, and sets the
        /// images and menu check to match.
        /// </summary>
        private void pbManu_Click(object sender, EventArgs e)
        {
            if (!CConstant.Manual)
            {
                pbAuto.Image = Properties.Resources._0021;
                pbManu.Image = Properties.Resources._003;
                CConstant.Manual = true;
                tsmiAutoConnect.Checked = false;
                ConnectedImage();
            }
        }

        /// <summary>
        /// Pbs the file open_ mouse down.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void pbFileOpen_MouseDown(object sender, MouseEventArgs e)
        {
            // LoadFrom takes the file-type filter. The chosen path is read only if the file
            // exists, and it is deserialised from XML as CParaLow_Data. A null result leaves the
            // current project unchanged.
            pbFileOpen.Image = Properties.Resources.File;
            string f = LoadFrom("config(.CON) | *.CON");
            if (File.Exists(f))
            {
                CParaLow_Data tempPar = (CParaLow_Data)CUtilities.LoadFromXml(f, typeof(CParaLow_Data));
                if (tempPar == null)
                {
                    return;
                }
                CMainPortData[] temScreenPara = tempPar.ScreenPara;
                // The file is accepted only when its first port's m_nSoftVersion matches the
                // running main type. Then the panel is cleared, the form is re-initialised, and
                // SPdata and mainPortData are replaced before DataApply rebuilds the view.
                if (temScreenPara != null && temScreenPara[0].m_nSoftVersion == (int)CConstant.m_mainType)
                {
                    plWindow.Controls.Clear();
                    this.Inite();
                    SPdata = tempPar;
                    mainPortData = temScreenPara;
                    DataApply(mainPortData);
                }
                else
                {
                    // On a mismatch, the code is mapped to an edition label: 0, 2, 1, 3 and 4 have
                    // their own labels, and any other code uses the last one. If the user answers
                    // Yes, the file's version is stored as the default and the application
                    // restarts. A null ScreenPara does nothing.
                    if (temScreenPara != null && temScreenPara[0].m_nSoftVersion != (int)CConstant.m_mainType)
                    {
                        string temSwitch;
                        if (temScreenPara[0].m_nSoftVersion == 0)
                        {
                            temSwitch =
                            _resources.GetString("String135") + " BelnoRix(C5C)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 2)
                        {
                            temSwitch =
                            _resources.GetString("String135") + " BelnoRix(C5C_Mdea)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 1)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(C5M)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 3)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(C5M_Mdea)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 4)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(Mdea3_C)?";
                        }
                        else
                        {
                            temSwitch =
                              _resources.GetString("String135") + " BelnoRix(Mdea3_M)?";
                        }
                        if (MessageBox.Show(temSwitch, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            LanguageOperate.WriteDefaultVersion(temScreenPara[0].m_nSoftVersion);
                            Application.Restart();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pbs the file open_ mouse enter.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbFileOpen_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the open button. File is its normal image, also set on press.
            pbFileOpen.Image = Properties.Resources.File_1;
        }

        /// <summary>
        /// Pbs the file open_ mouse leave.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbFileOpen_MouseLeave(object sender, EventArgs e)
        {
            pbFileOpen.Image = Properties.Resources.File;
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        private void pbFlieSave_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the button's normal image, then saves through SaveProject.
            pbFlieSave.Image = Properties.Resources.Save;
            SaveProject();
        }

        /// <summary>
        /// Pbs the fliesave_ mouse enter.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbFlieSave_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the save button. Save is its normal image, restored on leave.
            pbFlieSave.Image = Properties.Resources.Save_1;
        }

        /// <summary>
        /// Pbs the fliesave_ mouse leave.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbFlieSave_MouseLeave(object sender, EventArgs e)
        {
            pbFlieSave.Image = Properties.Resources.Save;
        }
        #endregion
    }
    #endregion
}
