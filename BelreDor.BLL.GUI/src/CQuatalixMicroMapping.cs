/*
 * Searches for ways to split an LED screen, built from a grid of receiving-card modules, across
 * distribution ports and up to four main ports, then draws a chosen split to an image.
 * CMicroMapping's constructor fixes the screen size and the lists of candidate main-port and
 * distribution-port display sizes. calculateMapNew1 tries every pair of sizes:
 * CalMainPortMicroNew1 lists module counts per distribution port, CalculateNew1 lists where a
 * partial column or row may sit, and CalculateSpecial places each port first-fit into the main
 * ports and stores each layout that fits. calculateMapNew1 then narrows those layouts to
 * m_listMinMainData, the ones needing the fewest distributors, and computes their port ordering.
 * CDrawMapping takes one CMainDataInfo whose ordering has already been computed and renders it as
 * a JPEG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BelreDor.DAL.UI;
namespace BelreDor.BLL.GUI
{
    //屏体及4个主口的推荐方式
    public class CMicroMapping
    {
        /// <summary>
        /// Copy of the caller's parameters, with card width and height swapped for rotations other
        /// than 0 and 2; every later size calculation reads these swapped values.
        /// </summary>
        private MappingPar m_mappingPar;
        //屏体长和宽
        private int m_nLedWidth;
        private int m_nLedHeight;
        //主口显示尺寸
        private List<Size> m_AllMainMode;
        //分控口显示尺寸
        private List<Size> m_AllDisMode;
        //所有符合条件的方式
        private List<CMainDataInfo> m_listMainData;
        //可以采用的方式
        public List<CMainDataInfo> m_listMinMainData;
        /// <summary>
        /// Any rotation other than 0 or 2 swaps the card's width and height before the screen size
        /// is derived, so the whole search works in rotated coordinates. The candidate size lists
        /// built here stay fixed for the object's lifetime.
        /// </summary>
        public CMicroMapping(MappingPar par, int nRotation)
        {
            this.m_mappingPar.nRvcardNumX = par.nRvcardNumX;
            this.m_mappingPar.nRvcardNumY = par.nRvcardNumY;
            if (nRotation == 0 || nRotation == 2)
            {
                this.m_mappingPar.nRvcardWidth = par.nRvcardWidth;
                this.m_mappingPar.nRvcardHeight = par.nRvcardHeight;
            }
            else
            {
                this.m_mappingPar.nRvcardWidth = par.nRvcardHeight;
                this.m_mappingPar.nRvcardHeight = par.nRvcardWidth;
            }
            this.m_mappingPar.nConnectType = par.nConnectType;
            this.m_mappingPar.nDisPortNum = par.nDisPortNum;
            this.m_mappingPar.LedStartPoint = par.LedStartPoint;
            this.m_mappingPar.isMdea = par.isMdea;
            // Screen size is card size times card count, e.g. 128x64 cards in a 10x5 grid give a
            // 1280x320 screen.
            this.m_nLedWidth = this.m_mappingPar.nRvcardWidth * this.m_mappingPar.nRvcardNumX;
            this.m_nLedHeight = this.m_mappingPar.nRvcardHeight * this.m_mappingPar.nRvcardNumY;
            // The Mdea path offers a single 1024x600 main-port size. Otherwise widths step by 128
            // from 512 up to CConstant.WholeWidthC5M, each paired with the height that keeps the
            // area at most CConstant.WholeSize, rounded down by integer division.
            if (m_mappingPar.isMdea)
            {
                this.m_AllMainMode = new List<Size>();
                this.m_AllMainMode.Add(new Size(1024, 600));
            }
            else
            {
                this.m_AllMainMode = new List<Size>();
                for (int nWidth = 512; nWidth <= CConstant.WholeWidthC5M; nWidth += 128)
                {
                    int nHeight = CConstant.WholeSize / nWidth;
                    Size s = new Size(nWidth, nHeight);
                    this.m_AllMainMode.Add(s);
                }
            }

            // Six distribution-port sizes of area 61440: 32x1920, 64x960, 128x480, 256x240,
            // 512x120, 1024x60. Widths grow and heights shrink as the index rises, and
            // CalMainPortMicroNew1 relies on this when it reads the neighbouring entry.
            this.m_AllDisMode = new List<Size>();
            for (int nWidth = 32; nWidth <= 1024; nWidth = nWidth * 2)
            {
                int nHeight = 61440 / nWidth;
                Size s = new Size(nWidth, nHeight);
                this.m_AllDisMode.Add(s);
            }

            this.m_listMainData = new List<CMainDataInfo>();

        }

        /// <summary>
        /// Returns true and fills m_listMinMainData when at least one layout survives. A false
        /// return leaves m_listMinMainData as an earlier call left it, which is null before the
        /// first success. m_listMainData is rebuilt from scratch on every call.
        /// </summary>
        public bool calculateMapNew1()
        {
            this.m_listMainData.Clear();

            // Four main ports can show at most four times WholeSize pixels, so a larger screen is
            // rejected before any search.
            if (this.m_nLedWidth * this.m_nLedHeight > CConstant.WholeSize * 4)
            {
                return false;
            }

            // Every main size is tried with every distribution size, and each call may append
            // several candidate layouts to m_listMainData.
            for (int i = 0; i < this.m_AllMainMode.Count; i++)
            {
                for (int j = 0; j < this.m_AllDisMode.Count; j++)
                {
                    CalMainPortMicroNew1(this.m_AllMainMode[i], this.m_AllDisMode, j);
                }
            }

            if (this.m_listMainData.Count == 0)
            {
                return false;
            }

            List<CMainDataInfo> listMainData = new List<CMainDataInfo>();
            //判断如果主口分控口显示大小用一样的话，我们只需要采用一种方式
            for (int i = 0; i < this.m_listMainData.Count; i++)
            {
                Size s = new Size();
                // Keeps only layouts whose main size equals the size JudgeBorde reports for main
                // port 0 (the widest listed size whose height still covers that port) and where
                // ports 1 to 3 also fit inside it. This drops the same placement found again under
                // a larger main size. JudgeBorde's bool result is not used.
                this.JudgeBorde(this.m_listMainData[i].mainPortData[0].PortSize, out s);
                int MainModeNum = 0;
                if (s.Width == this.m_listMainData[i].mainPortMode.Width && s.Height == this.m_listMainData[i].mainPortMode.Height)
                {
                    for (int j = 1; j < 4; j++)
                    {
                        if (this.m_listMainData[i].mainPortData[j].PortSize.Width <= this.m_listMainData[i].mainPortMode.Width && this.m_listMainData[i].mainPortData[j].PortSize.Height <= this.m_listMainData[i].mainPortMode.Height)
                        {
                            MainModeNum++;
                        }
                    }
                }
                // All three other main ports fit. Ports that were never filled keep size 0x0 and
                // always pass.
                if (MainModeNum == 3)
                {
                    // In the same way, the distribution size must equal what JudgeMode reports for
                    // the first distribution port of main port 0. The remaining ports of main port
                    // 0 are then checked against the main size.
                    this.JudgeMode(this.m_listMainData[i].mainPortData[0].GetDisPortList()[0].PortSize, out s);

                    int DisModeNum = 0;
                    if (s.Width == this.m_listMainData[i].disPortMode.Width && s.Height == this.m_listMainData[i].disPortMode.Height)
                    {
                        for (int j = 1; j < this.m_listMainData[i].mainPortData[0].GetDisPortList().Count; j++)
                        {
                            if (this.m_listMainData[i].mainPortData[0].GetDisPortList()[j].PortSize.Width <= this.m_listMainData[i].mainPortMode.Width && this.m_listMainData[i].mainPortData[0].GetDisPortList()[j].PortSize.Height <= this.m_listMainData[i].mainPortMode.Height)
                            {
                                DisModeNum++;
                            }
                        }
                    }
                    // Passes when every other distribution port of main port 0 passed; with a
                    // single distribution port both sides are 0.
                    if (DisModeNum == this.m_listMainData[i].mainPortData[0].GetDisPortList().Count - 1)
                    {
                        // A layout counts as a duplicate when its main size, its distribution size
                        // and the module grid of its first distribution port all match a kept
                        // layout. The first such layout met is the one kept.
                        bool isHave = false;
                        for (int j = 0; j < listMainData.Count; j++)
                        {
                            if (this.m_listMainData[i].disPortMode == listMainData[j].disPortMode && this.m_listMainData[i].mainPortMode == listMainData[j].mainPortMode && this.m_listMainData[i].mainPortData[0].GetDisPortList()[0].nMicroNumX == listMainData[j].mainPortData[0].GetDisPortList()[0].nMicroNumX && this.m_listMainData[i].mainPortData[0].GetDisPortList()[0].nMicroNumY == listMainData[j].mainPortData[0].GetDisPortList()[0].nMicroNumY)
                            {
                                isHave = true;
                            }
                        }
                        if (!isHave)
                        {
                            listMainData.Add(this.m_listMainData[i]);
                        }
                    }
                }
            }

            if (listMainData.Count <= 0)
            {
                return false;
            }

            // Distributor counts depend on nDisPortNum, the ports per distributor. The minimum
            // over all surviving layouts is found first, and then every layout that reaches it is
            // kept, so all ties are returned.
            listMainData[0].CalcuteDisNum(m_mappingPar.nDisPortNum);
            int DisMinNum = listMainData[0].m_nDisCount;

            for (int i = 1; i < listMainData.Count; i++)
            {
                listMainData[i].CalcuteDisNum(m_mappingPar.nDisPortNum);
                if (DisMinNum > listMainData[i].m_nDisCount)
                {
                    DisMinNum = listMainData[i].m_nDisCount;
                }
            }

            this.m_listMinMainData = new List<CMainDataInfo>();
            for (int i = 0; i < listMainData.Count; i++)
            {
                if (DisMinNum == listMainData[i].m_nDisCount)
                {
                    this.m_listMinMainData.Add(listMainData[i]);
                }
            }


            // Port ordering is computed only for the kept layouts. Connect type 0 passes 9 to
            // CalculateIndex and any other type passes 8; CalculateDisIndex hands that value on to
            // ConnectMode2AddressArray.
            for (int i = 0; i < this.m_listMinMainData.Count; i++)
            {
                if (this.m_mappingPar.nConnectType == 0)
                {
                    this.m_listMinMainData[i].CalculateIndex(9);
                }
                else
                {
                    this.m_listMinMainData[i].CalculateIndex(8);
                }
            }





            return true;
        }

        /// <summary>
        /// 计算主控口显示模组尺寸的所有方式，结果添加到成员变量listMainData中
        /// </summary>
        /// <param name="mainMode">主口显示模组尺寸</param>
        /// <param name="disMode">分控口显示模组尺寸集</param>
        /// <param name="nDisModeIndex">分控口显示模组尺寸集索引</param>
        public bool CalMainPortMicroNew1( Size mainMode, List<Size> disMode, int nDisModeIndex)
        {
            //四个主口显示尺寸不足以覆盖屏体则返回false
            if (mainMode.Width * 4 < this.m_nLedWidth || mainMode.Height * 4 < this.m_nLedHeight)
            {
                // A rejection here just adds nothing for this pair of sizes; calculateMapNew1 does
                // not read the return value.
                return false;
            }

            //分控口显示模组尺寸小于模组尺寸则返回false
            if (disMode[nDisModeIndex].Height < this.m_mappingPar.nRvcardHeight || disMode[nDisModeIndex].Width < this.m_mappingPar.nRvcardWidth)
            {
                return false;
            }

            //用于存储每种组合方式，主要是确定每个分控口显示尺寸多大，拼成网格的大小
            List<DisPortInfo> listDisPort = new List<DisPortInfo>();
            //连接方式为简易交错时
            if (this.m_mappingPar.nConnectType == 0)
            {
                //分控口显示尺寸除以点模组尺寸的整数部分，表示最大的拼的时候一行点模组的个数
                int nHeighMicro = disMode[nDisModeIndex].Width / this.m_mappingPar.nRvcardWidth;
                // Zero would mean one module is wider than this distribution size, which the size
                // check above already rules out.
                if (nHeighMicro <= 0)
                {
                    return false;
                }
                // The lower bound comes from the next narrower distribution size, so each count of
                // modules per row is generated only under the narrowest size that holds it.
                // Example with 100-pixel modules: index 3 (width 256) allows 2 and index 2 (width
                // 128) allows 1, so index 3 yields only a count of 2. At index 0 the bound is 1,
                // so the range starts at 2.
                int nLowMicro = 1;
                if (nDisModeIndex - 1 >= 0)
                {
                    nLowMicro = disMode[nDisModeIndex - 1].Width / this.m_mappingPar.nRvcardWidth;
                }
                for (int i = nLowMicro + 1; i <= nHeighMicro; i++)
                {
                    // Connect type 0 makes each distribution port a single row of i modules.
                    DisPortInfo disPortInfo = new DisPortInfo(this.m_mappingPar.nRvcardWidth, this.m_mappingPar.nRvcardHeight);
                    disPortInfo.nMicroNumX = i;
                    disPortInfo.nMicroNumY = 1;

                    listDisPort.Add(disPortInfo);
                }


            }
            else if (this.m_mappingPar.nConnectType == 1)
            {
                //分控口显示尺寸除以点模组尺寸的整数部分，表示最大的拼的时候一列点模组的个数
                int nHeighMicro = disMode[nDisModeIndex].Height / this.m_mappingPar.nRvcardHeight;
                if (nHeighMicro <= 0)
                {
                    return false;
                }
                // Heights fall as the index rises, so the next index holds the next shorter size
                // and supplies the lower bound. At the last index the bound is 1.
                int nLowMicro = 1;
                if (nDisModeIndex + 1 < disMode.Count)
                {
                    nLowMicro = disMode[nDisModeIndex + 1].Height / this.m_mappingPar.nRvcardHeight;
                }
                for (int i = nLowMicro + 1; i <= nHeighMicro; i++)
                {
                    // Connect type 1 makes each distribution port a single column of i modules.
                    DisPortInfo disPortInfo = new DisPortInfo(this.m_mappingPar.nRvcardWidth, this.m_mappingPar.nRvcardHeight);
                    disPortInfo.nMicroNumX = 1;
                    disPortInfo.nMicroNumY = i;
                    listDisPort.Add(disPortInfo);
                }
            }
            else
            {
                //分控口显示尺寸除以点模组尺寸的整数部分，表示最大的拼的时候一行点模组的个数
                int nHeighMicroWidth = disMode[nDisModeIndex].Width / this.m_mappingPar.nRvcardWidth;
                if (nHeighMicroWidth <= 0)
                {
                    return false;
                }
                int nLowHeighMicroWidth = 1;
                if (nDisModeIndex - 1 >= 0)
                {
                    nLowHeighMicroWidth = disMode[nDisModeIndex - 1].Width / this.m_mappingPar.nRvcardWidth;
                }

                //分控口显示尺寸除以点模组尺寸的整数部分，表示最大的拼的时候一列点模组的个数
                int nHeighMicroHeight = disMode[nDisModeIndex].Height / this.m_mappingPar.nRvcardHeight;
                if (nHeighMicroHeight <= 0)
                {
                    return false;
                }
                int nLowHeighMicroHeight = 1;
                if (nDisModeIndex + 1 < disMode.Count)
                {
                    nLowHeighMicroHeight = disMode[nDisModeIndex + 1].Height / this.m_mappingPar.nRvcardHeight;
                }

                // Other connect types apply both bounds and try every width-by-height module grid
                // between them.
                for (int i = nLowHeighMicroWidth + 1; i <= nHeighMicroWidth; i++)
                {
                    for (int j = nLowHeighMicroHeight + 1; j <= nHeighMicroHeight; j++)
                    {
                        DisPortInfo disPortInfo = new DisPortInfo(this.m_mappingPar.nRvcardWidth, this.m_mappingPar.nRvcardHeight);
                        disPortInfo.nMicroNumX = i;
                        disPortInfo.nMicroNumY = j;
                        listDisPort.Add(disPortInfo);
                    }
                }

            }




            // Each module grid is laid out over the whole screen, and a grid that fails simply
            // adds no layout.
            for (int i = 0; i < listDisPort.Count; i++)
            {
                CalculateNew1(mainMode, disMode[nDisModeIndex], listDisPort[i]);
            }
            return true;
        }

        /// <summary>
        /// 计算每种分控口组合方式
        /// </summary>
        /// <param name="mainMode">主控口模组尺寸</param>
        /// <param name="disMode">分控口模组尺寸</param>
        /// <param name="disPortInfo">分控口组合方式</param>
        /// <returns></returns>
        public bool CalculateNew1(Size mainMode, Size disMode, DisPortInfo disPortInfo)
        {
            // Counts of whole distribution ports across and down. Example: 10 cards across with 4
            // per port give 2 whole ports and a remainder of 2, so nDisExnumX becomes 3 and the
            // partial column is 2 card widths wide.
            int nDisExnumX = this.m_mappingPar.nRvcardNumX / disPortInfo.nMicroNumX;
            int nDisExnumY = this.m_mappingPar.nRvcardNumY / disPortInfo.nMicroNumY;

            // With no remainder the special size is just a full port, which keeps
            // CalculateSpecial's offset formula correct when no partial column or row exists.
            int nSpecialWidth = disPortInfo.nMicroNumX * this.m_mappingPar.nRvcardWidth;
            int nSpecialHeight = disPortInfo.nMicroNumY * this.m_mappingPar.nRvcardHeight;
            bool isSpecialWidth = false;
            if (this.m_mappingPar.nRvcardNumX % disPortInfo.nMicroNumX != 0)
            {
                nSpecialWidth = this.m_mappingPar.nRvcardNumX % disPortInfo.nMicroNumX * disPortInfo.nMicroWidth;
                nDisExnumX++;
                isSpecialWidth = true;
            }
            bool isSpecialHeight = false;
            if (this.m_mappingPar.nRvcardNumY % disPortInfo.nMicroNumY != 0)
            {
                nSpecialHeight = this.m_mappingPar.nRvcardNumY % disPortInfo.nMicroNumY * disPortInfo.nMicroHeight;
                nDisExnumY++;
                isSpecialHeight = true;
            }
            // The partial column or row may sit at any position, so each position is tried and
            // each fitting one becomes its own candidate. When both are partial, every column-row
            // pair is tried, e.g. 3 x 2 = 6 calls.
            if (isSpecialWidth && isSpecialHeight == true)
            {
                for (int i = 0; i < nDisExnumX; i++)
                {
                    for (int j = 0; j < nDisExnumY; j++)
                    {
                        this.CalculateSpecial(mainMode, disMode, nDisExnumX, nDisExnumY, disPortInfo, i, j, new Size(nSpecialWidth, nSpecialHeight));
                    }
                }
            }
            else if (isSpecialWidth)
            {
                for (int i = 0; i < nDisExnumX; i++)
                {
                    this.CalculateSpecial(mainMode, disMode, nDisExnumX, nDisExnumY, disPortInfo, i, 0, new Size(nSpecialWidth, nSpecialHeight));
                }
            }
            else if (isSpecialHeight)
            {
                for (int j = 0; j < nDisExnumY; j++)
                {
                    this.CalculateSpecial(mainMode, disMode, nDisExnumX, nDisExnumY, disPortInfo, 0, j, new Size(nSpecialWidth, nSpecialHeight));
                }
            }
            else
            {
                // An even grid gives one layout; position 0 is passed for both, but no port there
                // is shrunk because both remainders are zero.
                this.CalculateSpecial(mainMode, disMode, nDisExnumX, nDisExnumY, disPortInfo, 0, 0, new Size(nSpecialWidth, nSpecialHeight));
            }
            return true;
        }

        /// <summary>
        /// 将每种分控口组合方式添加到主口显示模组尺寸下
        /// </summary>
        /// <param name="mainMode">主控口模组尺寸</param>
        /// <param name="disMode">分控口模组尺寸</param>
        /// <param name="nDisPortNumX">分控口个数</param>
        /// <param name="nDisPortNumY">分控口个数</param>
        /// <param name="disPortInfo">分控口组合方式</param>
        /// <param name="nSpecialCol">特殊列</param>
        /// <param name="nSpecialRow">特殊行</param>
        /// <param name="specialDisPort">特殊行和列的分控口尺寸</param>
        /// <returns></returns>
        public bool CalculateSpecial(Size mainMode, Size disMode, int nDisPortNumX, int nDisPortNumY, DisPortInfo disPortInfo, int nSpecialCol, int nSpecialRow, Size specialDisPort)
        {
            // Declared outside the loops so the final check can confirm both loops ran to their
            // ends.
            int i = 0;
            int j = 0;
            int nDisCheckX = 0;
            int nDisCheckY = 0;

            // One candidate with four empty main ports. It joins m_listMainData only if every
            // distribution port finds a place.
            CMainDataInfo mainDataInfo = new CMainDataInfo();

            int nAddCount = 0;                                      //添加的个数

            //可用的主口个数，Mdea只用2个
            int nFor = 4;
            // On the Mdea path only main ports 0 and 1 are filled.
            if (this.m_mappingPar.isMdea)
            {
                nFor = 2;
            }


            // j walks distribution ports across (X) and i walks them down (Y), so ports are placed
            // column by column, top to bottom.
            for (j = 0; j < nDisPortNumX; j++)
            {
                for (i = 0; i < nDisPortNumY; i++)
                {
                    // p restarts at 0 for each distribution port, so a later port may still go
                    // into an earlier main port that has room (first fit).
                    int p = 0;
                    //将disPortInfo复制，如果是特殊列或者行的时候会用到特殊大小
                    DisPortInfo disSpecial = new DisPortInfo(disPortInfo);

                    // Columns before the partial one are full width. The partial column starts by
                    // the same formula but holds only the leftover cards. Columns after it start
                    // past the partial width. Example with 4-card ports of 100-pixel cards and a
                    // 2-card partial column at position 1: column 0 at 0, column 1 at 400, column
                    // 2 at 200 + 400 = 600.
                    if (j < nSpecialCol)
                    {
                        nDisCheckX = j * disPortInfo.nMicroNumX * disPortInfo.nMicroWidth;
                    }
                    else if (j == nSpecialCol)
                    {
                        if (this.m_mappingPar.nRvcardNumX % disPortInfo.nMicroNumX != 0)
                        {
                            disSpecial.nMicroNumX = this.m_mappingPar.nRvcardNumX % disPortInfo.nMicroNumX;
                        }
                        nDisCheckX = j * disPortInfo.nMicroNumX * disPortInfo.nMicroWidth;
                    }
                    else
                    {
                        nDisCheckX = specialDisPort.Width + (j - 1) * disPortInfo.nMicroNumX * disPortInfo.nMicroWidth;
                    }


                    // The Y offset follows the same rule for the partial row.
                    if (i < nSpecialRow)
                    {
                        nDisCheckY = i * disPortInfo.nMicroNumY * disPortInfo.nMicroHeight;
                    }
                    else if (i == nSpecialRow)
                    {
                        if (this.m_mappingPar.nRvcardNumY % disPortInfo.nMicroNumY != 0)
                        {
                            disSpecial.nMicroNumY = this.m_mappingPar.nRvcardNumY % disPortInfo.nMicroNumY;
                        }
                        nDisCheckY = i * disPortInfo.nMicroNumY * disPortInfo.nMicroHeight;
                    }
                    else
                    {
                        nDisCheckY = specialDisPort.Height + (i - 1) * disPortInfo.nMicroNumY * disPortInfo.nMicroHeight;
                    }

                    // Offsets are relative to the screen, so the screen's start point is added to
                    // give positions on the whole output.
                    nDisCheckX += this.m_mappingPar.LedStartPoint.X;
                    nDisCheckY += this.m_mappingPar.LedStartPoint.Y;

                    // Pixel size of the cards this port actually holds, which is smaller for a
                    // partial port.
                    int nWidthCheck = disSpecial.nMicroNumX * this.m_mappingPar.nRvcardWidth;
                    int nHeightCheck = disSpecial.nMicroNumY * this.m_mappingPar.nRvcardHeight;
                    disSpecial.Start = new Point(nDisCheckX, nDisCheckY);

                    //检查分控口显示尺寸大小是否合法
                    Size porSize = GetDisPortSize(disSpecial.Start, new Size(nWidthCheck, nHeightCheck));
                    // The port's size after its left edge is aligned to 32 pixels must fit the
                    // distribution size. A single failing port rejects the whole candidate.
                    if (porSize.Width > disMode.Width || porSize.Height > disMode.Height)
                    {
                        return false;
                    }
                    disSpecial.PortSize = porSize;

                    //判断通过则依次加到各主口，就是推荐方式
                    do
                    {
                        // An empty main port takes the distribution port without a size test. If
                        // that one port alone makes the main port too large for the main size, the
                        // candidate is dropped instead of trying the next main port.
                        if (mainDataInfo.mainPortData[p].GetDisPortList().Count == 0)
                        {
                            mainDataInfo.mainPortData[p].AddDisPort(disSpecial);
                            mainDataInfo.mainPortData[p].CalculatePort(this.m_mappingPar.isMdea);
                            //如果加入到第一个分控口后判断主口大小是否合法，不合法则方式不可以，返回
                            if (mainDataInfo.mainPortData[p].PortSize.Width > mainMode.Width || mainDataInfo.mainPortData[p].PortSize.Height > mainMode.Height)
                            {
                                return false;
                            }
                            nAddCount++;
                            // The object is already in the list, so the column and row indices set
                            // here still reach it.
                            disSpecial.nIndexX = j;
                            disSpecial.nIndexY = i;
                            break;
                        }

                        else if (mainDataInfo.mainPortData[p].GetDisPortList().Count > 128)
                        {
                            // A main port already holding more than 128 distribution ports is
                            // passed over without trying.
                            p++;
                        }

                        else
                        {
                            // Otherwise the port is added tentatively and the bounding box
                            // recomputed. If the box outgrows the main size, the port is removed
                            // and the box recomputed, so the main port's size is restored before
                            // the next main port is tried.
                            mainDataInfo.mainPortData[p].AddDisPort(disSpecial);
                            mainDataInfo.mainPortData[p].CalculatePort(this.m_mappingPar.isMdea);
                            if (mainDataInfo.mainPortData[p].PortSize.Width > mainMode.Width || mainDataInfo.mainPortData[p].PortSize.Height > mainMode.Height)
                            {
                                mainDataInfo.mainPortData[p].DeleteLastDisPort();
                                mainDataInfo.mainPortData[p].CalculatePort(this.m_mappingPar.isMdea);
                                p++;
                            }
                            else
                            {
                                nAddCount++;
                                disSpecial.nIndexX = j;
                                disSpecial.nIndexY = i;
                                break;
                            }
                        }
                    }
                    while (p < nFor);
                    // No main port accepted this distribution port, so the candidate is dropped.
                    if (p >= nFor)
                    {
                        return false;
                    }
                }
            }

            // Both checks confirm that every distribution port was placed and that both loops
            // completed.
            if (nAddCount < nDisPortNumX * nDisPortNumY)
            {
                return false;
            }
            if (j < nDisPortNumX || i < nDisPortNumY)
            {
                return false;
            }

            // Only at this point does the candidate get its sizes and join m_listMainData.
            mainDataInfo.mainPortMode = mainMode;
            mainDataInfo.disPortMode = disMode;
            this.m_listMainData.Add(mainDataInfo);

            return true;

        }


        //获取分控口实际尺寸，将该点X向左按32对齐，按照对齐后的点算分控口的实际尺寸
        public Size GetDisPortSize(Point p, Size s)
        {
            // The left edge moves down to a multiple of 32 and the width grows by the same amount.
            // Y is unchanged, so the height stays the same. Example: start X 100 with width 256
            // becomes X 96 with width 260.
            Point aligned = ChangePoint(p, 32);
            s.Width += p.X - aligned.X;
            s.Height += p.Y - aligned.Y;
            return s;
        }

        //将一个点的X向左取multiple的整数倍
        public Point ChangePoint(Point p, int multiple)
        {
            Point m = new Point();
            // Integer division truncates toward zero, so for non-negative X this rounds down, e.g.
            // 100 with multiple 32 gives 96.
            m.X = p.X / multiple * multiple;
            m.Y = p.Y;
            return m;
        }

        //如尺寸不符合，则取得对应一边大于它的最小分枝
        public bool JudgeBorde(Size s, out Size newSize)
        {
            // The result that matters is newSize: calculateMapNew1 compares only newSize and
            // ignores the bool.
            bool isBorde = false;
            newSize = new Size();
            newSize.Width = s.Width;
            newSize.Height = s.Height;

            // Mdea has one size, so newSize is set to 1024x600 and the bool says whether s fits
            // inside it.
            if (m_mappingPar.isMdea)
            {
                newSize = new Size(1024, 600);
                if (s.Width > newSize.Width || s.Height > newSize.Height)
                {
                    return false;
                }
                return isBorde = true;
            }

            // Scans from the widest listed width down. Heights grow as widths shrink, so the first
            // height covering s.Height belongs to the widest such size. The area test then uses
            // s.Width, because newSize.Width still holds it, and only a passing test replaces the
            // width. A failing test leaves newSize with the new height and s.Width. When no height
            // is tall enough, newSize stays equal to s and false is returned.
            for (int width = CConstant.WholeWidthC5M; width >= 512; width = width - 128)
            {
                int height = CConstant.WholeSize / width;
                if (s.Height <= height)
                {
                    newSize.Height = height;
                    if (newSize.Height * newSize.Width <= CConstant.WholeSize)
                    {
                        newSize.Width = width;
                        return isBorde = true;
                    }
                    else {
                        return isBorde = false;
                    }
                }
            }

            return isBorde;
        }

        //横向的必须是32的整数倍，整数倍只能是1、2、4、8、16、32
        //纵向的不能超过64*960=61440
        public bool JudgeMode(Size s, out Size newSize)
        {
            bool isMode = false;

            // If s.Height exceeds 1920 no size matches, newSize stays 64x960 and false is
            // returned.
            newSize = new Size(64, 960);
            // Heights run 60, 120, 240, 480, 960, 1920 as the width halves from 1024 to 32. Each
            // divides 61440 exactly, so the area test is equivalent to s.Width <= width. Example:
            // 200x100 skips 1024x60, matches 512x120, and 120*200 = 24000 <= 61440, giving
            // 512x120.
            for (int width = 1024; width >= 32; width = width / 2)
            {
                int height = 61440 / width;

                if (s.Height <= height)
                {
                    newSize.Height = height;
                    if (newSize.Height * s.Width <= 61440)
                    {
                        newSize.Width = width;
                        return isMode = true;
                    }
                    else
                    {
                        return isMode = false;
                    }

                }
            }
            return isMode;

        }

    }

    /// <summary>
    /// One distribution port: a grid of nMicroNumX by nMicroNumY cards, each nMicroWidth x
    /// nMicroHeight pixels, placed at Start, with its aligned size in PortSize and its grid column
    /// and row in nIndexX and nIndexY.
    /// </summary>
    public class DisPortInfo
    {
        //分控口显示的模组数
        public int nMicroNumX;
        //分控口显示的模组数
        public int nMicroNumY;
        //模组显示尺寸
        public int nMicroWidth;
        public int nMicroHeight;

        //分控口左上角在屏体上的位置
        public Point Start;
        //分控口尺寸
        public Size PortSize;
        //分控口X方向
        public int nIndexX;
        //分控口Y方向
        public int nIndexY;
        //分控口在显示的模组时的连接方式
        public Point[] pView;

        public DisPortInfo(int width, int height)
        {
            this.nMicroWidth = width;
            this.nMicroHeight = height;
            this.Start = new Point(0, 0);
        }

        /// <summary>
        /// Copies only the card counts, the card size and Start. PortSize, the grid indices and
        /// pView keep their defaults, which is why CalculateSpecial sets them after copying.
        /// </summary>
        public DisPortInfo(DisPortInfo data)
        {
            this.nMicroNumX = data.nMicroNumX;
            this.nMicroNumY = data.nMicroNumY;
            this.nMicroHeight = data.nMicroHeight;
            this.nMicroWidth = data.nMicroWidth;
            this.Start = new Point(data.Start.X, data.Start.Y);
        }

        /// <summary>
        /// Fills pView from ConnectMode2AddressArray for this port's card grid with connect mode 0.
        /// DrawDisPort labels the card whose column and row match entry n with n + 1.
        /// </summary>
        public void CalculateMicroIndex()
        {
            C_CaculateForWindow connect = new C_CaculateForWindow();
            this.pView = connect.ConnectMode2AddressArray(nMicroNumX, nMicroNumY, 0);
        }
    }

    /// <summary>
    /// One main port: the distribution ports assigned to it, their bounding box (X aligned to 128
    /// except on the Mdea path) and, after CalculateDisIndex, their ordering.
    /// </summary>
    public class MainPortInfo
    {
        //分控口信息
        private List<DisPortInfo> listDisPort;
        //分控口总体的外形尺寸
        public int m_nDisPortNumX;
        public int m_nDisPortNumY;
        public Point[] pDisView;
        //实际排列后的地址
        public int[] DisPhy;
        //原主口尺寸
        public Size PortSize;
        //原主口起点
        public Point PortStart;

        public MainPortInfo()
        {
            this.listDisPort = new List<DisPortInfo>();
            this.PortStart = new Point(0, 0);
            this.PortSize = new Size(0, 0);
        }

        //增加分控口
        public void AddDisPort(DisPortInfo dis)
        {
            this.listDisPort.Add(dis);
        }

        //加错后删掉最后添加的一个
        public void DeleteLastDisPort()
        {
            int nIndex = this.listDisPort.Count - 1;
            // Removes the most recent entry. On an empty list RemoveAt(-1) throws
            // ArgumentOutOfRangeException.
            this.listDisPort.RemoveAt(nIndex);
        }

        //用于在上位机构造数据时添加
        public List<DisPortInfo> GetDisPortList()
        {
            // Returns the field itself, not a copy, so callers that change the list change this
            // port.
            return this.listDisPort;
        }

        /// <summary>
        /// Recomputes PortStart and PortSize as the bounding box of all distribution ports, using
        /// card counts times card size rather than each port's aligned PortSize. An empty list
        /// resets both to zero.
        /// </summary>
        public void CalculatePort(bool isMdea)
        {
            if (this.listDisPort.Count == 0)
            {
                this.PortStart = new Point(0, 0);
                this.PortSize = new Size(0, 0);
                return;
            }
            Point p = new Point(this.listDisPort[0].Start.X, this.listDisPort[0].Start.Y);
            // p tracks the top-left minimum and z the bottom-right maximum.
            Point z = new Point(this.listDisPort[0].Start.X + this.listDisPort[0].nMicroNumX * this.listDisPort[0].nMicroWidth, this.listDisPort[0].Start.Y + this.listDisPort[0].nMicroNumY * this.listDisPort[0].nMicroHeight);

            for (int i = 1; i < this.listDisPort.Count; i++)
            {
                if (p.X > this.listDisPort[i].Start.X)
                {
                    p.X = this.listDisPort[i].Start.X;
                }
                if (p.Y > this.listDisPort[i].Start.Y)
                {
                    p.Y = this.listDisPort[i].Start.Y;
                }

                Point o = new Point(this.listDisPort[i].Start.X + this.listDisPort[i].nMicroNumX * this.listDisPort[i].nMicroWidth, this.listDisPort[i].Start.Y + this.listDisPort[i].nMicroNumY * this.listDisPort[i].nMicroHeight);
                if (z.X < o.X)
                {
                    z.X = o.X;
                }
                if (z.Y < o.Y)
                {
                    z.Y = o.Y;
                }
            }
            //以128的倍数对主口做对齐
            if (!isMdea)
            {
                // Example: ports spanning X 130 to 400 and Y 0 to 120 give PortStart (128, 0) and
                // PortSize 272 x 120.
                this.PortStart = ChangePoint(p, 128);
                this.PortSize = new Size(z.X - this.PortStart.X, z.Y - this.PortStart.Y);
            }
            //Mdea的主口没有128的要求，从0点开始
            else
            {
                // On Mdea the size is measured from the origin, so it includes any offset before
                // the first port.
                this.PortStart = new Point(0, 0);
                this.PortSize = new Size(z.X, z.Y);
            }
        }

        //将一个点的X向左取multiple的整数倍
        public Point ChangePoint(Point p, int multiple)
        {
            Point m = new Point();
            m.X = p.X / multiple * multiple;
            m.Y = p.Y;
            return m;
        }

        //返回每个分控口分控口的拼法，以及加载到同步卡时分控口的地址
        public void CalculateDisIndex(int nConnectType)
        {
            // Any exception is swallowed. A main port with no distribution ports throws at
            // listDisPort[0] and keeps pDisView and DisPhy unset, which DrawMainPort tolerates
            // because it loops over the empty list.
            try
            {
                int minIndexX = this.listDisPort[0].nIndexX;//初始化为第一个分控口的坐标
                int minIndexY = this.listDisPort[0].nIndexY;
                int maxIndexX = this.listDisPort[0].nIndexX;
                int maxIndexY = this.listDisPort[0].nIndexY;

                // The else-if is enough: min and max both start at the first entry, so one value
                // cannot be below min and above max at once. Each distribution port's own card
                // order is also computed in this loop.
                for (int i = 0; i < this.listDisPort.Count; i++)
                {
                    if (this.listDisPort[i].nIndexX < minIndexX)
                    {
                        minIndexX = this.listDisPort[i].nIndexX;
                    }
                    else if (this.listDisPort[i].nIndexX > maxIndexX)
                    {
                        maxIndexX = this.listDisPort[i].nIndexX;
                    }

                    if (this.listDisPort[i].nIndexY < minIndexY)
                    {
                        minIndexY = this.listDisPort[i].nIndexY;
                    }
                    else if (this.listDisPort[i].nIndexY > maxIndexY)
                    {
                        maxIndexY = this.listDisPort[i].nIndexY;
                    }
                    this.listDisPort[i].CalculateMicroIndex();
                }

                //求出分控口显示的分控口个数和起始值
                this.m_nDisPortNumX = maxIndexX - minIndexX + 1;
                this.m_nDisPortNumY = maxIndexY - minIndexY + 1;

                for (int i = 0; i < this.listDisPort.Count; i++)
                {
                    // Shifted so the smallest column and row become 0 before they are matched
                    // against pDisView.
                    this.listDisPort[i].nIndexX = this.listDisPort[i].nIndexX - minIndexX;
                    this.listDisPort[i].nIndexY = this.listDisPort[i].nIndexY - minIndexY;
                }
                C_CaculateForWindow connect = new C_CaculateForWindow();
                //求出实际的网口排列的地址
                this.pDisView = connect.ConnectMode2AddressArray(this.m_nDisPortNumX, this.m_nDisPortNumY, nConnectType);

                //调整排列的分控口的地址
                this.DisPhy = new int[this.pDisView.Length];
                // DisPhy[i] is the position in pDisView of distribution port i's column and row; a
                // port with no match keeps 0.
                for (int i = 0; i < this.listDisPort.Count; i++)
                {
                    for (int j = 0; j < this.pDisView.Length; j++)
                    {
                        if (this.listDisPort[i].nIndexX == this.pDisView[j].X && this.listDisPort[i].nIndexY == this.pDisView[j].Y)
                        {
                            this.DisPhy[i] = j;
                        }
                    }
                }
            }
            catch
            {
            }

        }



    }

    /// <summary>
    /// One candidate layout: four main ports (Mdea fills only the first two), the main and
    /// distribution sizes it was found under, and the distributor counts filled by CalcuteDisNum.
    /// </summary>
    public class CMainDataInfo
    {
        //主口数据，共4个主口
        public MainPortInfo[] mainPortData;
        //主口显示尺寸
        public Size mainPortMode;
        //分控口显示尺寸
        public Size disPortMode;
        //每个主口的分控器个数
        public int[] m_nDisNum;
        //四个主口的分控器总的个数
        public int m_nDisCount;
        //每个分控器最大的分控口个数
        public int m_nDisMaxPortNum;

        public CMainDataInfo()
        {
            this.mainPortData = new MainPortInfo[4];
            for (int i = 0; i < 4; i++)
            {
                this.mainPortData[i] = new MainPortInfo();
            }
            this.m_nDisNum = new int[4];
        }

        /// <summary>
        /// Each main port needs its distribution-port count divided by nDisMaxPort, rounded up,
        /// distributors. Example: 10 distribution ports with 8 per distributor need 2. An
        /// nDisMaxPort of zero throws DivideByZeroException.
        /// </summary>
        public void CalcuteDisNum(int nDisMaxPort)
        {
            m_nDisMaxPortNum = nDisMaxPort;
            this.m_nDisNum = new int[4];
            this.m_nDisCount = 0;
            for (int i = 0; i < 4; i++)
            {
                int nDisMain = this.mainPortData[i].GetDisPortList().Count / nDisMaxPort;
                if (this.mainPortData[i].GetDisPortList().Count % nDisMaxPort != 0)
                {
                    nDisMain++;
                }
                this.m_nDisNum[i] = nDisMain;
                this.m_nDisCount += nDisMain;
            }
        }

        /// <summary>
        /// Computes the ordering for all four main ports. CDrawMapping reads pDisView and pView, so
        /// this has to run before drawing.
        /// </summary>
        public void CalculateIndex(int nConnectType)
        {
            for (int i = 0; i < 4; i++)
            {
                this.mainPortData[i].CalculateDisIndex(nConnectType);
            }
        }
    }

    /// <summary>
    /// Renders one layout onto an in-memory bitmap and saves it as a JPEG, drawing each main port
    /// with its own pen colour.
    /// </summary>
    public class CDrawMapping
    {
        private CMainDataInfo m_mainData;
        private Bitmap m_bitmap;
        private Graphics m_graphics;
        private Pen[] m_myPen;
        private bool m_isVertical;
        public int m_nDisMaxPort { get; set; }

        public CDrawMapping(CMainDataInfo mainData, Size s, bool isVertical, int nDisMaxPort)
        {
            this.m_isVertical = isVertical;
            // The bitmap is twice the given size, plus a 100-pixel strip at the bottom where
            // DrawTip writes its text.
            this.m_bitmap = new Bitmap(s.Width * 2, s.Height * 2 + 100);
            this.m_graphics = Graphics.FromImage(this.m_bitmap);
            SolidBrush solidBrush = new SolidBrush(Color.White);
            m_graphics.FillRectangle(solidBrush, 0, 0, this.m_bitmap.Width, this.m_bitmap.Height);

            m_myPen = new Pen[4];
            m_myPen[0] = new Pen(Color.Red, 2);
            m_myPen[1] = new Pen(Color.Green, 2);
            m_myPen[2] = new Pen(Color.Blue, 2);
            m_myPen[3] = new Pen(Color.Black, 2);

            this.m_mainData = mainData;

            // Only a negative value falls back to 8 ports per distributor; DrawDisPort divides by
            // this value.
            if (nDisMaxPort < 0)
            {
                m_nDisMaxPort = 8;
            }
            else
            {
                m_nDisMaxPort = nDisMaxPort;
            }

        }

        //生成分控口的图形，在每个模组中心写出其连接序号，在旁边写出分控器和网口序号
        private bool DrawDisPort(DisPortInfo disPort, Pen myPen,int portIndex)
        {
            double BeishuOne = 2.0;
            // Start X is scaled by 1.5 and Y by 2, but the cards are drawn at their unscaled size
            // from that start.
            Point start = new Point(Convert.ToInt32(disPort.Start.X * 1.5), Convert.ToInt32(disPort.Start.Y * BeishuOne));
            Font font = new Font("Arial", 7);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            for (int i = 0; i < disPort.nMicroNumX; i++)
            {
                for (int j = 0; j < disPort.nMicroNumY; j++)
                {
                    Point p = new Point();
                    p.X = start.X + i * disPort.nMicroWidth;
                    p.Y = start.Y + j * disPort.nMicroHeight;

                    this.m_graphics.DrawRectangle(myPen, p.X, p.Y, disPort.nMicroWidth, disPort.nMicroHeight);

                    // Labels each card with its 1-based position in pView.
                    for (int n = 0; n < disPort.pView.Length; n++)
                    {
                        if (i == disPort.pView[n].X && j == disPort.pView[n].Y)
                        {
                            Point pxy = new Point(p.X + disPort.nMicroWidth / 2 - 6, p.Y + disPort.nMicroHeight / 2 - 6);
                            this.m_graphics.DrawString((n + 1).ToString(), font, solidBrush, pxy);
                        }
                    }
                    
                }
            }

            // Example: portIndex 9 with 8 ports per distributor gives Distributor:2, Sign:2.
            int nDisPortIndex = portIndex / m_nDisMaxPort + 1;
            int nDisPortSignIndex = portIndex % m_nDisMaxPort + 1;
            string Distributor = "Distributor:" + nDisPortIndex.ToString() + ",Sign:" + nDisPortSignIndex.ToString();
            StringFormat sf = new StringFormat();
            Point pUp;
            // Vertical mode writes the label vertically below the port. Otherwise the label goes
            // to the right of the port, centred on its height.
            if (m_isVertical)
            {
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                pUp = new Point(start.X + (disPort.nMicroWidth * disPort.nMicroNumX) / 2 - 6, start.Y + (disPort.nMicroHeight * disPort.nMicroNumY) + 2);
                this.m_graphics.DrawString(Distributor, font, solidBrush, pUp, sf);
            }
            else
            {
                pUp = new Point(start.X + disPort.nMicroWidth * disPort.nMicroNumX + 2, start.Y + (disPort.nMicroHeight * disPort.nMicroNumY) / 2 - 6);
                this.m_graphics.DrawString(Distributor, font, solidBrush, pUp);
            }

           
            return true;
        }

        //将一个主口的分控口放到bitmap上
        private bool DrawMainPort(MainPortInfo mainPort, Pen myPen)
        {
            // n is the distribution port's position in the main port's pDisView order, falling
            // back to 0 when no entry matches.
            for (int i = 0; i < mainPort.GetDisPortList().Count; i++)
            {
                int n = 0;
                for (int j = 0; j < mainPort.pDisView.Length; j++)
                {
                    if (mainPort.GetDisPortList()[i].nIndexX == mainPort.pDisView[j].X && mainPort.GetDisPortList()[i].nIndexY == mainPort.pDisView[j].Y)
                    {
                        n = j;
                        break;
                    }
                }

                DrawDisPort(mainPort.GetDisPortList()[i], myPen, n);
            }

            return true;
        }

        private bool DrawMain()
        {
            // Main port i is drawn with pen i: red, green, blue, then black.
            for (int i = 0; i < 4; i++)
            {
                DrawMainPort(this.m_mainData.mainPortData[i], this.m_myPen[i]);
            }

            return true;
        }

        private bool DrawTip(string strTip)
        {
            Font font = new Font("Arial", 10);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            // Writes the tip into the 100-pixel strip at the bottom of the bitmap.
            Point p = new Point(0, this.m_bitmap.Height - 100);

            this.m_graphics.DrawString(strTip, font, solidBrush, p);

            return true;
        }

        /// <summary>
        /// Draws all main ports and the tip, then saves. Only a failure while saving returns false,
        /// because drawing exceptions are not caught here. Each call draws again onto the same
        /// bitmap.
        /// </summary>
        public bool SavePictrue(string strFileName, string strTip)
        {
            if (!DrawMain())
            {
                return false;
            }
            DrawTip(strTip);
            try
            {
                this.m_bitmap.Save(strFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
