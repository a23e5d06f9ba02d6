/*
 * Searches for ways to split an LED area of nRvcardNumX by nRvcardNumY receiving cards into at
 * most four rectangular main-port regions, or two with isMdea, each fitting a candidate port size.
 * The CGigabitMapping constructor fixes the rotation-adjusted card size and builds the candidates.
 * calculateMap calls CalMainPort for each candidate, which enumerates cards-per-port counts and
 * passes each to PuzzleMap. PuzzleMap fills a CC5CMainDataInfo of four CC5CMainPortInfo slots and
 * keeps it only if every slot fits. calculateMap then filters and deduplicates these, leaving the
 * layouts with the fewest ports, their distributor data computed, in m_listMinMainData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelreDor.DAL.UI;
using System.Drawing;
namespace BelreDor.BLL.GUI
{
    //根据接收卡的情况重新布局转发卡，主要由计算所有的转发卡布局，计算转发卡总的宽度和高度，计算盒子宽度排序 
    public class CGigabitMapping
    {

        MappingPar m_mappingPar;
       /// <summary>
       /// Total LED size in pixels, computed from the rotated card size times the card count in
       /// each direction.
       /// </summary>
       int m_nLedWidth;
        int m_nLedHeight;

        /// <summary>
        /// Candidate main-port sizes. Without isMdea, widths run from 512 up to
        /// CConstant.WholeWidth in steps of 128, each with height WholeSize / width rounded down.
        /// So width times height never exceeds WholeSize, and heights never grow as the index
        /// rises, an order that CalMainPort relies on when it reads neighbouring entries.
        /// </summary>
        List<Size> m_AllMainMode;  //所有的端口映射
        /// <summary>
        /// Every layout PuzzleMap accepted, across all candidates; calculateMap clears it on each
        /// call.
        /// </summary>
        List<CC5CMainDataInfo> m_listMainData;
        public List<CC5CMainDataInfo> m_listMinMainData;

        /// <summary>
        /// When nRotation is anything other than 0 or 2, the card width and height are swapped but
        /// the counts are not. For example, 128 by 64 cards, 4 across and 3 down, with nRotation 1
        /// give 64 by 128 cards and an LED area of 256 by 384.
        /// </summary>
        public CGigabitMapping(MappingPar par, int nRotation)//参数与显示器的布局一致，但是旋转后要位置交换
        {
            m_mappingPar.nRvcardNumX = par.nRvcardNumX;
            m_mappingPar.nRvcardNumY = par.nRvcardNumY;
            if (nRotation == 0 || nRotation == 2)
            {

                m_mappingPar.nRvcardWidth = par.nRvcardWidth;
                m_mappingPar.nRvcardHeight = par.nRvcardHeight;
            }
            else
            {
                m_mappingPar.nRvcardWidth = par.nRvcardHeight;
                m_mappingPar.nRvcardHeight = par.nRvcardWidth;
            }
            m_mappingPar.nConnectType = par.nConnectType;
            m_mappingPar.nDisPortNum = par.nDisPortNum;
            m_mappingPar.LedStartPoint = par.LedStartPoint;
            m_mappingPar.isMdea = par.isMdea;
            m_nLedWidth = m_mappingPar.nRvcardWidth * m_mappingPar.nRvcardNumX;
            m_nLedHeight = m_mappingPar.nRvcardHeight * m_mappingPar.nRvcardNumY;
            if (m_mappingPar.isMdea)
            {
                m_AllMainMode = new List<Size>() { new Size(1024, 600) };
            }
            else
            {
                m_AllMainMode = new List<Size>();
                for (int width = 512; width <= CConstant.WholeWidth; width += 128)
                {
                    int height = CConstant.WholeSize / width;
                    Size s = new Size(width, height);
                    m_AllMainMode.Add(s);
                }
            }
            m_listMainData = new List<CC5CMainDataInfo>();
            m_listMinMainData = new List<CC5CMainDataInfo>();




        }
        //计算转发卡的布局位置，约束条件：数据口分配的Led点少于主端口的Led点，并且约束转发器布局的方法
        public bool calculateMap()
        {
            m_listMainData.Clear();
            m_listMinMainData.Clear();
           
            // Before any search, the area is capped at four times CConstant.WholeSize and each
            // side at the whole width and height limits.
            if (m_nLedWidth * m_nLedHeight > CConstant.WholeSize * 4)
            {
                return false;
            }
            if (m_nLedWidth > CConstant.WholeWidth || m_nLedHeight > CConstant.WholeHight)
            {
                return false;
            }

            // CalMainPort's results arrive only through m_listMainData.
            for (int i = 0; i < m_AllMainMode.Count; i++)//布局模式排列
            {
                CalMainPort(i);
            }

            if (m_listMainData.Count == 0)
            {
                return false;
            }

            List<CC5CMainDataInfo> listsData = new List<CC5CMainDataInfo>();
            // PortNum is a running minimum of the port count, seeded with 65535 so the first
            // layout kept lowers it.
            int PortNum = 65535;
            for (int i = 0; i < m_listMainData.Count; i++)
            {
                Size curMax;
                // A layout is kept only when its candidate size equals the size JudgeBorde picks
                // for port 0's data size.
                this.JudgeBorde(m_listMainData[i].mainPortData[0].PortSize, out curMax);//主数据
                int mark = 0;
                if ((curMax.Width == m_listMainData[i].mainPortMode.Width) && (curMax.Height == m_listMainData[i].mainPortMode.Height))
                {
                    // Ports 1 to 3 must also fit. Slots PuzzleMap never filled keep a 0 by 0
                    // PortSize and pass, so mark reaches 3 whenever every used port fits.
                    for (int j = 1; j < 4; j++)
                    {
                        if (m_listMainData[i].mainPortData[j].PortSize.Width <= m_listMainData[i].mainPortMode.Width &&
                            m_listMainData[i].mainPortData[j].PortSize.Height <= m_listMainData[i].mainPortMode.Height)
                        {
                            mark++;
                        }
                    }
                }
                if (mark == 3)
                {
                    bool bret = false;
                    for (int j = 0; j < listsData.Count; j++)
                    {
                        if (listsData[j].isSame(m_listMainData[i]))
                        {
                            bret = true; break;
                        }
                    }
                    if (!bret)
                    {
                        // For example, kept layouts using 2, 1 and 1 ports leave PortNum at 1, and
                        // the loop below keeps both one-port layouts.
                        m_listMainData[i].CalatePortNum();
                        if (PortNum > m_listMainData[i].m_nPortNum)
                        {
                            PortNum = m_listMainData[i].m_nPortNum;
                        }
                        listsData.Add(m_listMainData[i]);
                    }
                }
            }
            if (listsData.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < listsData.Count; i++)
            {
                if (PortNum == listsData[i].m_nPortNum)
                {
                    // Distributor data is computed only for the layouts finally kept, with connect
                    // type 0.
                    listsData[i].CalculateIndex(0);
                    m_listMinMainData.Add(listsData[i]);
                }
            }
            if (m_listMinMainData.Count == 0)
            {
                return false;
            }

            return true;

        }

        //计算主端口的布局方式
        public bool CalMainPort(int nModeIndex)
        {
            // A candidate is skipped when four of them side by side or stacked would still fall
            // short of the LED area, or when it cannot hold one card.
            if (m_AllMainMode[nModeIndex].Width * 4 < m_nLedWidth || m_AllMainMode[nModeIndex].Height * 4 < m_nLedHeight)
            {
                return false;
            }
            if (m_AllMainMode[nModeIndex].Height < m_mappingPar.nRvcardHeight ||
                m_AllMainMode[nModeIndex].Width < m_mappingPar.nRvcardWidth)
            {
                return false;
            }

            List<CC5CMainPortInfo> listPortInfo = new List<CC5CMainPortInfo>();
            if (m_mappingPar.nConnectType == 0)//横向连接 以列为布局排列
            {
                // Column counts run from one past what the previous, narrower candidate holds, so
                // each count is tried under the narrowest candidate wide enough for it. For
                // example, with 128-wide cards and widths 512 and 640, the first tries 1 to 4
                // columns and the second only 5.
                int nMaxNum = m_AllMainMode[nModeIndex].Width / m_mappingPar.nRvcardWidth;
                if (nMaxNum <= 0)
                {
                    return false;
                }
                int nMinNum = 0;
                if (nModeIndex - 1 >= 0)
                {
                    nMinNum = m_AllMainMode[nModeIndex - 1].Width / m_mappingPar.nRvcardWidth;
                }
                for (int i = nMinNum + 1; i <= nMaxNum; i++)
                {
                    CC5CMainPortInfo main = new CC5CMainPortInfo();
                    main.m_nCabinetNumX = i;
                    main.m_nCabinetNumY = 1;
                    listPortInfo.Add(main);
                }
            }
            else if (m_mappingPar.nConnectType == 1)//纵向连接 以行为基础排列
            {
                // The next candidate is used here because heights shrink as the index rises. Each
                // row count is thus tried under the highest-index candidate tall enough, and the
                // last candidate starts from one row.
                int nMaxNum = m_AllMainMode[nModeIndex].Height / m_mappingPar.nRvcardHeight;
                if (nMaxNum <= 0)
                {
                    return false;
                }
                int nMinNum = 0;
                if (nModeIndex + 1 < m_AllMainMode.Count)
                {
                    nMinNum = m_AllMainMode[nModeIndex + 1].Height / m_mappingPar.nRvcardHeight;
                }
                for (int i = nMinNum + 1; i <= nMaxNum; i++)
                {
                    CC5CMainPortInfo main = new CC5CMainPortInfo();
                    main.m_nCabinetNumX = 1;
                    main.m_nCabinetNumY = i;
                    listPortInfo.Add(main);
                }
            }
            else //混合 以行列为基础排列，相当于先横向连接再纵向连接
            {
                // Both limits are combined, and every column and row pair in the two ranges is
                // tried, largest first.
                int nMaxNumX = m_AllMainMode[nModeIndex].Width / m_mappingPar.nRvcardWidth;
                if (nMaxNumX <= 0)
                {
                    return false;
                }
                int nMinNumX = 0;
                if (nModeIndex - 1 >= 0)
                {
                    nMinNumX = m_AllMainMode[nModeIndex - 1].Width / m_mappingPar.nRvcardWidth;
                }
                int nMaxNumY = m_AllMainMode[nModeIndex].Height / m_mappingPar.nRvcardHeight;
                if (nMaxNumY <= 0)
                {
                    return false;
                }
                int nMinNumY = 0;
                if (nModeIndex + 1 < m_AllMainMode.Count)
                {
                    nMinNumY = m_AllMainMode[nModeIndex + 1].Height / m_mappingPar.nRvcardHeight;
                }

                for (int i = nMaxNumX; i > nMinNumX; i--)
                {
                    for (int j = nMaxNumY; j > nMinNumY; j--)
                    {
                        CC5CMainPortInfo main = new CC5CMainPortInfo();
                        main.m_nCabinetNumX = i;
                        main.m_nCabinetNumY = j;
                        listPortInfo.Add(main);
                    }
                }
            }
            for (int i = 0; i < listPortInfo.Count; i++)
            {
                PuzzleMap(m_AllMainMode[nModeIndex], listPortInfo[i]);
            }
            return true;
        }
        //主端口拼接方式，mdea卡最多支持两个Port布局，其余最多四个，超出则判断成false.
        private bool PuzzleMap(Size mainMode, CC5CMainPortInfo portInfo)
        {

            // Ports across and down are the card counts divided by cards per port, rounded up. For
            // example, 10 cards across at 4 per port need 3 ports, and the last port holds 10 - 2
            // * 4 = 2 columns.
            int DataPortMaxX = (int)Math.Ceiling(m_mappingPar.nRvcardNumX / (double)portInfo.m_nCabinetNumX);
            int DataPortMaxY = (int)Math.Ceiling(m_mappingPar.nRvcardNumY / (double)portInfo.m_nCabinetNumY);
            // The product is the port count. Rejecting it above 2 with isMdea, or above 4
            // otherwise, also keeps nIndex within the four mainPortData slots.
            if (m_mappingPar.isMdea)
            {
                if (DataPortMaxX * DataPortMaxY > 2)
                {
                    return false;
                }
            }
            else
            {
                if (DataPortMaxX * DataPortMaxY > 4)
                {
                    return false;
                }
            }
            if (DataPortMaxX == 0 || DataPortMaxY == 0)
            {
                return false;
            }
            CC5CMainDataInfo listPort = new CC5CMainDataInfo();
            for (int i = 0; i < DataPortMaxX; i++)
            {
                for (int j = 0; j < DataPortMaxY; j++)
                {
                    // Slots are filled row by row. With 2 across and 2 down, (i, j) = (1, 0) is
                    // slot 1 and (0, 1) is slot 2.
                    int nIndex = j * DataPortMaxX + i;
                    if (i == DataPortMaxX - 1)//列数特殊计算
                    {
                        listPort.mainPortData[nIndex].m_nCabinetNumX = m_mappingPar.nRvcardNumX - (DataPortMaxX - 1) * portInfo.m_nCabinetNumX;
                    }
                    else
                    {
                        listPort.mainPortData[nIndex].m_nCabinetNumX = portInfo.m_nCabinetNumX;
                    }
                    if (j == DataPortMaxY - 1)//行数特殊计算
                    {
                        listPort.mainPortData[nIndex].m_nCabinetNumY = m_mappingPar.nRvcardNumY - (DataPortMaxY - 1) * portInfo.m_nCabinetNumY;
                    }
                    else
                    {
                        listPort.mainPortData[nIndex].m_nCabinetNumY = portInfo.m_nCabinetNumY;
                    }
                    listPort.mainPortData[nIndex].m_nCabinetHeight = m_mappingPar.nRvcardHeight;
                    listPort.mainPortData[nIndex].m_nCabinetWidth = m_mappingPar.nRvcardWidth;
                    // Each port is offset from LedStartPoint by full-sized ports, so a smaller
                    // last port still starts at a whole multiple of the per-port span.
                    int PortPoitionX = m_mappingPar.LedStartPoint.X + i * portInfo.m_nCabinetNumX * m_mappingPar.nRvcardWidth;
                    int PortPoitionY = m_mappingPar.LedStartPoint.Y + j * portInfo.m_nCabinetNumY * m_mappingPar.nRvcardHeight;
                    listPort.mainPortData[nIndex].ptCabinetsStart = new Point(PortPoitionX, PortPoitionY);
                    

                    listPort.mainPortData[nIndex].CalculatePort(m_mappingPar.isMdea);//计算端口的开始位置和大小
                    // One oversized port rejects the whole split, and the partly filled
                    // CC5CMainDataInfo is dropped.
                    if (listPort.mainPortData[nIndex].PortSize.Width > mainMode.Width ||
                        listPort.mainPortData[nIndex].PortSize.Height > mainMode.Height)
                    {
                        return false;
                    }
                    listPort.mainPortMode = mainMode;
                }
            }

            m_listMainData.Add(listPort);
            return true;
        }
        /// <summary>
        /// Picks a candidate size for data size s. With isMdea, the result is 1024 by 600, and the
        /// method returns true when s fits it. Otherwise, widths are tried from
        /// CConstant.WholeWidth down to 512 in steps of 128, with heights growing as widths shrink.
        /// The first height WholeSize / width that holds s.Height decides the result, giving the
        /// widest such candidate. If none holds it, false is returned with newSize equal to s.
        /// </summary>
        public bool JudgeBorde(Size s, out Size newSize)
        {
            bool bret = false;
            newSize = new Size();
            newSize.Width = s.Width;
            newSize.Height = s.Height;
            if (m_mappingPar.isMdea)
            {
                newSize=new Size(1024,600);
                if (s.Width > newSize.Width || s.Height > newSize.Height)
                {
                    return false;
                }
                else
                {
                    return bret = true;
                }
            }
            else
            {
                int MaxWidth = CConstant.WholeWidth;
                for (int i=MaxWidth;i>=512;i-=128)
                {
                    int MaxHeight = CConstant.WholeSize / i;
                    if (s.Height <= MaxHeight)
                    {
                        newSize.Height = MaxHeight;
                        // newSize.Width still equals s.Width here, so s.Width times the candidate
                        // height is compared with WholeSize. On failure, newSize keeps that height
                        // and s.Width.
                        if(newSize.Height*newSize.Width<=CConstant.WholeSize)
                        {
                           newSize.Width = i;
                           return bret = true;
                        }
                        else
                        {
                            return bret = false;
                        }
                    }
                }

             
            }
            return bret;
        }

    }
    //转发数据结构
    public class CC5CMainPortInfo
    {
        /// <summary>
        /// Cards per port in each direction; a zero in either marks the slot unused.
        /// </summary>
        public int m_nCabinetNumX;
        public int m_nCabinetNumY;
        public int m_nCabinetWidth;
        public int m_nCabinetHeight;
        /// <summary>
        /// CalculateDisIndex fills both arrays: pCabinetView from ConnectMode2AddressArray, and
        /// pCabinetPhy as 0, 1, 2 and so on, one per view element.
        /// </summary>
        public Point[] pCabinetView = null;
        public int[] pCabinetPhy = null;
        public Point ptCabinetsStart;//记录箱体区域的开始位置
        public Size szCabinetsSize;//记录箱体区域的大小
        public Size PortSize;//记录这个端口的数据大小
        public Point PortStart;//记录这个端口的开始位置坐标，映像屏幕上的端口数据
        public CC5CMainPortInfo()
        {
            PortStart = new Point(0, 0);
            PortSize = new Size(0, 0);
        }
        //计算主端口的大小
        public void CalculatePort(bool isMdea)
        {

            // An unused slot gets a 0 by 0 size, which lets it pass calculateMap's fit check.
            if (m_nCabinetNumX == 0 || m_nCabinetNumY == 0)
            {
                PortStart = new Point(0, 0);
                PortSize = new Size(0,0);
                return;
            }
            szCabinetsSize = new Size(m_nCabinetNumX * m_nCabinetWidth, m_nCabinetNumY * m_nCabinetHeight);
            Point point = new Point(ptCabinetsStart.X + szCabinetsSize.Width, ptCabinetsStart.Y + szCabinetsSize.Height);
         
            if (!isMdea)
            {
                // The start X is rounded down to a multiple of 128, and the size is widened to
                // still reach the far corner. For example, a start of (300, 40) with 2 by 1 cards
                // of 128 by 64 ends at (556, 104), giving PortStart (256, 40) and PortSize (300,
                // 64).
                PortStart = ChangePoint(ptCabinetsStart, 128);
                PortSize = new Size(point.X - PortStart.X, point.Y - PortStart.Y);
            }
            else
            {
                // With isMdea, the port starts at the origin and extends to the cards' far corner.
                PortStart = new Point(0, 0);
                PortSize = new Size(point.X , point.Y );
            }
        }

        //将分配数据的起始位置X调整为对应的倍数，便于发送
        public Point ChangePoint(Point p, int multiple)
        {
            // Integer division drops the remainder, so 300 with multiple 128 becomes 256; Y is
            // unchanged.
            return new Point(p.X / multiple * multiple, p.Y);
        }
        //计算主端口内的分布器信息，方便主端口根据分布地址获取对应的起始位置
        public void CalculateDisIndex(int nConnectType)
        {
            try
            {
                // If this throws, the exception is dropped and both arrays keep their earlier
                // values.
                C_CaculateForWindow tmp = new C_CaculateForWindow();
                pCabinetView = tmp.ConnectMode2AddressArray(m_nCabinetNumX, m_nCabinetNumY, nConnectType);
                pCabinetPhy = new int[pCabinetView.Length];
                for (int i = 0; i < pCabinetPhy.Length; i++)
                {
                    pCabinetPhy[i] = i;
                }
            }
            catch
            {

            }
            
        }


    }
    //以主端口为基础的转发数据结构
    public class CC5CMainDataInfo
    {
        public CC5CMainPortInfo[] mainPortData;//主端口数据信息
        public Size mainPortMode;//主端口布局大小
        public int m_nPortNum;//主端口利用的接口数量
        public CC5CMainDataInfo()
        {
            // There are always four slots, whatever number PuzzleMap fills; unused slots keep zero
            // cabinet counts.
            mainPortData = new CC5CMainPortInfo[4];
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i] = new CC5CMainPortInfo();
            }
            mainPortMode = new Size();
        }
        //判断主端口对应的模型是否一样
        public bool isSame(CC5CMainDataInfo data)
        {
            // PortStart and PortSize are not compared; only the candidate size and each slot's
            // cabinet fields are.
            if (mainPortMode.Width != data.mainPortMode.Width || mainPortMode.Height != data.mainPortMode.Height)
            {
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                if (mainPortData[i].m_nCabinetHeight != data.mainPortData[i].m_nCabinetHeight)
                {
                    return false;
                }
                if (mainPortData[i].m_nCabinetWidth != data.mainPortData[i].m_nCabinetWidth)
                {
                    return false;
                }
                if (mainPortData[i].m_nCabinetNumX != data.mainPortData[i].m_nCabinetNumX)
                {
                    return false;
                }
                if (mainPortData[i].m_nCabinetNumY != data.mainPortData[i].m_nCabinetNumY)
                {
                    return false;
                }
                if (mainPortData[i].ptCabinetsStart.X != data.mainPortData[i].ptCabinetsStart.X)
                {
                    return false;
                }
                if (mainPortData[i].ptCabinetsStart.Y != data.mainPortData[i].ptCabinetsStart.Y)
                {
                    return false;
                }
                if (mainPortData[i].szCabinetsSize.Width != data.mainPortData[i].szCabinetsSize.Width)
                {
                    return false;
                }
                if (mainPortData[i].szCabinetsSize.Height != data.mainPortData[i].szCabinetsSize.Height)
                {
                    return false;
                }

            }
            return true;
        }
        //计算主端口的端口使用数
        public void CalatePortNum()
        {
            // Counts the slots with nonzero cards in both directions; calculateMap ranks layouts
            // by this number.
            m_nPortNum = 0;
            for (int i = 0; i < 4; i++)
            {
                if (mainPortData[i].m_nCabinetNumX != 0 && mainPortData[i].m_nCabinetNumY != 0)
                {
                    m_nPortNum++;
                }
            }
        }
        //计算主端口内的分布器信息
        public void CalculateIndex(int nConnectType)
        {
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i].CalculateDisIndex(nConnectType);
            }
        }

    }
}
