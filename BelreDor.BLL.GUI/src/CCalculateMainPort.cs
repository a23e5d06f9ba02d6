/*
 * Static helpers that work on an array of CMainPortData indexed by main port number.
 * calReduPortBoxData_C and calReduPortBoxData_M rebuild the backup port that each main port names
 * by reduPort. The backup gets that main port's parameters with their address order reversed, and
 * the _M form also copies distributor order and data. RealignmentPhy renumbers one port's
 * PhyAddress values into ranks 0 to n-1. GetReduDisIndex and GetMainDisIndex gather distributor
 * indices per port, and GetMicroPostion and GetScanPostion flatten every port's box layout into
 * CMicroPosition lists of screen rectangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelreDor.DAL.UI;
using System.Drawing;


namespace BelreDor.BLL.GUI
{
    public class CCalculateMainPort
    {
        //计算普通卡的备份端口，主要计算主端口情况取值，从而备份也是主端口情况，若需加载软件也需修改后增加相应索引
        public static void calReduPortBoxData_C(CMainPortData[] mainPort)
        {
            // Ports are handled in array order, and reduPort is used as an index into this same
            // array, so it must lie between 0 and mainPort.Length - 1.
            for (int a = 0; a < mainPort.Length; a++)
            {

                if (mainPort[a].haveRedu)
                {
                    // An exception anywhere in this block is caught and dropped, leaving the
                    // backup at whatever step was reached, and the loop goes on with the next
                    // port.
                    try
                    {
                        // New CWIN_Parameter objects are built from the main port's entries, so
                        // the MainPort reassignment below is made on these new objects and not on
                        // the entries the main port keeps.
                        CWIN_Parameter[] _parameter = mainPort[a].GetParameter();
                        CWIN_Parameter[] tmpPara = new CWIN_Parameter[_parameter.Length];
                        for (int i = 0; i < _parameter.Length; i++)
                        {
                            tmpPara[i] = new CWIN_Parameter(_parameter[i]);
                        }
                        int reduIndex = mainPort[a].reduPort;
                        // ClearParameter runs before any SetParameter call, so this pass's entries
                        // take the place of the backup's earlier ones instead of being added after
                        // them.
                        mainPort[reduIndex].ClearParameter();
                        for (int k = 0; k < tmpPara.Length; k++)
                        {
                            // Reversing turns, for example, a main entry with PhyAddress {0, 1, 2}
                            // into {2, 1, 0} on the backup port.
                            Array.Reverse(tmpPara[k].PhyAddress);
                            tmpPara[k].MainPort = reduIndex;
                            mainPort[reduIndex].SetParameter(tmpPara[k]);
                        }
                        // IndexOrder, which RealignmentPhy sets to the number of physical
                        // addresses, is copied together with LoadMode so the backup matches its
                        // main port.
                        mainPort[reduIndex].IndexOrder = mainPort[a].IndexOrder;
                        mainPort[reduIndex].LoadMode = mainPort[a].LoadMode;
                    }
                    catch
                    {

                    }

                }
            }

        }
        //计算mdea卡的备份端口，主要计算主端口情况取值，从而备份也是主端口情况，若需加载软件也需修改后增加相应索引
        public static void calReduPortBoxData_M(CMainPortData[] mainPort)
        {
            for (int a = 0; a < mainPort.Length; a++)
            {
                if (mainPort[a].haveRedu)
                {
                    try
                    {
                        CWIN_Parameter[] _parameter = mainPort[a].GetParameter();
                        CWIN_Parameter[] tmpPara = new CWIN_Parameter[_parameter.Length];
                        for (int i = 0; i < _parameter.Length; i++)
                        {
                            tmpPara[i] = new CWIN_Parameter(_parameter[i]);
                        }
                        int reduIndex = mainPort[a].reduPort;
                        mainPort[reduIndex].ClearParameter();
                        for (int k = 0; k < tmpPara.Length; k++)
                        {
                            // Unlike calReduPortBoxData_C, the reversal here is applied to the
                            // distributor port mode's phyAddress array, and the entry's PhyAddress
                            // keeps its order.
                            Array.Reverse(tmpPara[k].m_cDisPortMode.phyAddress);
                            tmpPara[k].MainPort = reduIndex;
                            mainPort[reduIndex].SetParameter(tmpPara[k]);
                        }
                        mainPort[reduIndex].IndexOrder = mainPort[a].IndexOrder;
                        mainPort[reduIndex].LoadMode = mainPort[a].LoadMode;
                        mainPort[reduIndex].m_disIndexOrder = mainPort[a].m_disIndexOrder;
                        mainPort[reduIndex].m_disPortOrder = mainPort[a].m_disPortOrder;
                        // The backup gets a fresh 256-slot array. Slots from the main port's array
                        // length upward remain null, and each filled slot is built by the
                        // DistributorData constructor from the matching main slot.
                        mainPort[reduIndex].m_pDisInfo = new DistributorData[256];
                        for (int n = 0; n < mainPort[a].m_pDisInfo.Length; n++)
                        {
                            mainPort[reduIndex].m_pDisInfo[n] = new DistributorData(mainPort[a].m_pDisInfo[n]);
                        }
                    }
                    catch
                    {

                    }
                }

            }
        }
        //发送顺序对盒子上Phy地址进行更改
        public static void RealignmentPhy(CMainPortData mainPort)
        {
            // Exceptions are caught and dropped, so a failure leaves IndexOrder and the entries at
            // whatever step was reached.
            try
            {
                CWIN_Parameter[] _parameter = mainPort.GetParameter();
                CWIN_Parameter[] tmpPara = new CWIN_Parameter[_parameter.Length];
                for (int i = 0; i < _parameter.Length; i++)
                {
                    tmpPara[i] = new CWIN_Parameter(_parameter[i]);
                }
                // All addresses of all entries go into one sorted list, and each address's
                // position in it becomes its new number. For example, entries with PhyAddress {5,
                // 2} and {9} give phys [2, 5, 9], and the entries become {1, 0} and {2}.
                List<int> phys = new List<int>();
                for (int i = 0; i < _parameter.Length; i++)
                {
                    for (int j = 0; j < _parameter[i].PhyAddress.Length; j++)
                    {
                        phys.Add(_parameter[i].PhyAddress[j]);
                    }
                }
                phys.Sort();
                // Each rank scans every element of every entry. Matching reads values from
                // _parameter while the new numbers are written through tmpPara.
                for (int i = 0; i < phys.Count; i++)
                {
                    for (int j = 0; j < _parameter.Length; j++)
                    {
                        for (int k = 0; k < _parameter[j].PhyAddress.Length; k++)
                        {
                            if (_parameter[j].PhyAddress[k] == phys[i])
                            {
                                tmpPara[j].PhyAddress[k] = i;
                            }
                        }
                    }
                }
                // IndexOrder becomes the total address count across all entries, 3 in the example
                // above.
                mainPort.IndexOrder = phys.Count;
                mainPort.ClearParameter();
                for (int i = 0; i < tmpPara.Length; i++)
                {
                    mainPort.SetParameter(tmpPara[i]);
                }

            }
            catch
            {

            }
        }

        //计算备份端口的排序

        public static List<int>[] GetReduDisIndex(CMainPortData[] mainPort)
        {
            // There is one list per port at the same index as mainPort. A port with no parameters
            // or no matching entries gets an empty list, never null.
            List<int>[] listsDisIndex = new List<int>[mainPort.Length];//备份的情况
            for (int i = 0; i < mainPort.Length; i++)
            {
                listsDisIndex[i] = new List<int>();
                if (mainPort[i].GetParameter() != null)
                {
                    for (int j = 0; j < mainPort[i].GetParameter().Length; j++)//每个端口中的端口信息
                    {
                        BelreDor.DAL.UI.UIClassData.CDistrobutorPortMode portMode = mainPort[i].GetParameter()[j].m_cDisPortMode;
                        if (portMode.m_bRedu)
                        {
                            for (int k = 0; k < mainPort[i].GetParameter()[j].m_DisIndex.Length; k++)
                            {
                                // Contains keeps each distributor index once, in first-seen order.
                                // For example, entries with m_DisIndex {3, 1} and {1, 4} give [3,
                                // 1, 4].
                                if (!listsDisIndex[i].Contains(mainPort[i].GetParameter()[j].m_DisIndex[k]))
                                {
                                    listsDisIndex[i].Add(mainPort[i].GetParameter()[j].m_DisIndex[k]);
                                }
                            }
                        }
                    }
                }
            }
            return listsDisIndex;
        }
        //计算主端口的排序
        public static List<int>[] GetMainDisIndex(CMainPortData[] mainPort)
        {
            // Built the same way as GetReduDisIndex, but from the entries not marked m_bRedu. An
            // entry whose m_DisIndex is null is passed over.
            List<int>[] listsDisIndex = new List<int>[mainPort.Length];
            for (int i = 0; i < mainPort.Length; i++)
            {
                listsDisIndex[i] = new List<int>();
                if (mainPort[i].GetParameter() != null)
                {
                    for (int j = 0; j < mainPort[i].GetParameter().Length; j++)//每个端口中的端口信息
                    {
                        BelreDor.DAL.UI.UIClassData.CDistrobutorPortMode portMode = mainPort[i].GetParameter()[j].m_cDisPortMode;
                        if (!portMode.m_bRedu)
                        {
                            if (mainPort[i].GetParameter()[j].m_DisIndex != null)
                            {
                                for (int k = 0; k < mainPort[i].GetParameter()[j].m_DisIndex.Length; k++)
                                {
                                    if (!listsDisIndex[i].Contains(mainPort[i].GetParameter()[j].m_DisIndex[k]))
                                    {
                                        listsDisIndex[i].Add(mainPort[i].GetParameter()[j].m_DisIndex[k]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return listsDisIndex;
        }
        //主要计算盒子微洞位置信息，由于计算较慢，一旦更改显示时或者进入芯片写入模式后立即计算，不存储
        public static List<CMicroPosition> GetMicroPostion(CMainPortData[] cPortData)
        {
            // Positions for all ports go into one flat list in port, entry, box and then
            // phyAddress order. m_nMainPort records the array index each position came from.
            List<CMicroPosition> Microposition = new List<CMicroPosition>();
            for (int i = 0; i < cPortData.Length; i++)
            {
                if (cPortData[i].GetParameter() != null)
                {
                    for (int j = 0; j < cPortData[i]._parameter.Count; j++)//每个端口中的端口信息
                    {
                        BelreDor.DAL.UI.UIClassData.CDistrobutorPortMode portMode = cPortData[i]._parameter[j].m_cDisPortMode;
                        if (!portMode.m_bRedu)
                        {
                            if (cPortData[i]._parameter[j].PhyAddress != null)
                            {
                                for (int k = 0; k < cPortData[i]._parameter[j].PhyAddress.Length; k++)
                                {
                                    // Each box k yields one position per element of the port
                                    // mode's phyAddress, so 3 boxes and a mode of 4 addresses give
                                    // 12 positions.
                                    for (int l = 0; l < portMode.phyAddress.Length; l++)
                                    {
                                        CMicroPosition pos = new CMicroPosition();
                                        pos.m_nMainPort = i;
                                        pos.m_nDisIndex = cPortData[i].GetParameter()[j].m_DisIndex[k];
                                        pos.m_nDisPort = cPortData[i].GetParameter()[j].m_nDisPort[k];
                                        pos.m_nMicroIndex = portMode.phyAddress[l];
                                        // The start is the entry Location, plus the box's grid
                                        // cell times the box size, plus the element's offset
                                        // inside the box. For example, Location (100, 50),
                                        // ViewAddress[k] (2, 1), a 64 by 32 box and viewAddress[l]
                                        // (16, 0) give (244, 82).
                                        int posX = cPortData[i]._parameter[j].Location.X + cPortData[i]._parameter[j].ViewAddress[k].X * cPortData[i]._parameter[j].Size_X + portMode.viewAddress[l].X;
                                        int posY = cPortData[i]._parameter[j].Location.Y + cPortData[i]._parameter[j].ViewAddress[k].Y * cPortData[i]._parameter[j].Size_Y + portMode.viewAddress[l].Y;
                                        pos.m_ptStart = new Point(posX, posY);
                                        // Each position takes the port mode's ScanSize, not the
                                        // box size.
                                        pos.m_szLoad = new Size(portMode.ScanSize.X, portMode.ScanSize.Y);
                                        Microposition.Add(pos);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return Microposition;
        }
        //计算以盒子为单位的自增地址，开启自动扫描时立即计算
        public static List<CMicroPosition> GetScanPostion(CMainPortData[] cPortData)
        {
            // This makes one position per box with no m_bRedu filter, so redundant entries are
            // included, and m_nDisIndex and m_nDisPort are not set.
            List<CMicroPosition> Microposition = new List<CMicroPosition>();
            for (int i = 0; i < cPortData.Length; i++)
            {
                if (cPortData[i].GetParameter() != null)
                {
                    for (int j = 0; j < cPortData[i]._parameter.Count; j++)//每个端口中的端口信息
                    {
                        if (cPortData[i]._parameter[j].PhyAddress != null)
                        {
                            for (int k = 0; k < cPortData[i]._parameter[j].PhyAddress.Length; k++)
                            {
                                CMicroPosition pos = new CMicroPosition();
                                pos.m_nMainPort = i;
                                pos.m_nMicroIndex = cPortData[i]._parameter[j].PhyAddress[k];
                                // For example, Location (0, 0), ViewAddress[k] (3, 0) and 64 by 32
                                // boxes give a start of (192, 0) and a size of 64 by 32.
                                int posX = cPortData[i]._parameter[j].Location.X + cPortData[i]._parameter[j].ViewAddress[k].X * cPortData[i]._parameter[j].Size_X;
                                int posY = cPortData[i]._parameter[j].Location.Y + cPortData[i]._parameter[j].ViewAddress[k].Y * cPortData[i]._parameter[j].Size_Y;
                                pos.m_ptStart = new Point(posX,posY);
                                int sizeX = cPortData[i]._parameter[j].Size_X;
                                int sizeY = cPortData[i]._parameter[j].Size_Y;
                                pos.m_szLoad = new Size(sizeX, sizeY);
                                Microposition.Add(pos);
                            }

                        }
                    }
                }
            }
            return Microposition;
        }


    }
}
