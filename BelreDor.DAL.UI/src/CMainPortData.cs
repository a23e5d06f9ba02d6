/*
 * Holds the configuration of one main port: a list of input-window parameters, 256 distributor
 * slots that each keep a list of port numbers, fill-mode and load sizes for the port and its
 * distributors, redundancy flags and ports, and ordering indices. The default constructor sets
 * fixed default sizes and empty collections. The copy constructor builds a deep copy, so later
 * edits to the copy's parameter list or distributor lists do not reach the source. The parameter
 * methods add, list, remove by index or clear the input list, and ClearDisInfo empties every
 * distributor slot while keeping the slot objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// Ö÷¶Ë¶ÔÏó
    /// </summary>
    public class CMainPortData
    {
        /// <summary>
        /// ÊäÈë¿Ú²ÎÊýÁÐ±í
        /// </summary>
        public List<CWIN_Parameter> _parameter;

        /// <summary>
        /// Starts with no parameters, 256 empty distributor slots, default fill modes of 512x1200
        /// for the port and 1920x32 for distributors, zero load sizes, and redundancy turned off.
        /// </summary>
        public CMainPortData()
        {
            _parameter = new List<CWIN_Parameter>();

            // Every slot is created here, so ClearDisInfo and the copy constructor can dereference
            // all 256 entries without null checks.
            m_pDisInfo = new DistributorData[256];
            for (int i = 0; i < 256; i++)
            {
                m_pDisInfo[i] = new DistributorData();
            }
            loadmode = new Size(512, 1200);
            loadSize = new Size(0, 0);
            disLoadMode = new Size(1920, 32);
            disLoadSize = new Size(0, 0);
            IsRedu = false;
            Redu2port = 0;
            haveRedu = false;
            reduPort = 0;

            m_disIndexOrder = 0;
            m_disPortOrder = 0;
        }




        /// <summary>
        /// Each parameter is rebuilt through its own copy constructor, and each distributor slot
        /// gets a new port list, so the copy shares no list with the source.
        /// </summary>
        public CMainPortData(CMainPortData mainPort)
        {
            // loadmode is a Size field rather than a property, so its Width and Height can be set
            // directly on the default value, which starts at 0x0.
            loadmode.Width = mainPort.loadmode.Width;
            loadmode.Height = mainPort.loadmode.Height;
            loadSize = new Size(mainPort.loadSize.Width, mainPort.loadSize.Height);
            disLoadMode = new Size(mainPort.disLoadMode.Width, mainPort.disLoadMode.Height);
            disLoadSize = new Size(mainPort.disLoadSize.Width, mainPort.disLoadSize.Height);
            IsRedu = mainPort.IsRedu;
            Redu2port = mainPort.Redu2port;
            haveRedu = mainPort.haveRedu;
            reduPort = mainPort.reduPort;

            _parameter = new List<CWIN_Parameter>();
            for (int i = 0; i < mainPort._parameter.Count; i++)
            {
                CWIN_Parameter par = new CWIN_Parameter(mainPort._parameter[i]);
                _parameter.Add(par);
            }

            m_disIndexOrder = mainPort.m_disIndexOrder;
            m_disPortOrder = mainPort.m_disPortOrder;
            m_nSoftVersion = mainPort.m_nSoftVersion;
            IndexOrder = mainPort.IndexOrder;

            m_pDisInfo = new DistributorData[256];
            // The loop runs to the source array's length, while the target always has 256 slots;
            // with a source built by the default constructor the two lengths match.
            for (int i = 0; i < mainPort.m_pDisInfo.Length; i++)
            {
                m_pDisInfo[i] = new DistributorData(mainPort.m_pDisInfo[i]);
            }
        }

        /// <summary>
        /// Èí¼þ°æ±¾
        /// </summary>
        public int m_nSoftVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Ö÷¶Ë¿ÚÐòºÅ ½ÓÊÕ¿¨½Ó¿Ú
        /// </summary>
        public int IndexOrder
        {
            get;
            set;
        }

        /// <summary>
        /// ·Ö½âÆ÷½Ó¿Ú¶ÔÓ¦ÓÚÖ÷¿¨µÄË÷Òý
        /// </summary>
        public int m_disIndexOrder
        {
            get;
            set;
        }

        /// <summary>
        /// ·Ö½âÆ÷½Ó¿Ú¶ÔÓ¦ÓÚÖ÷¿¨µÄ¶Ë¿Ú
        /// </summary>
        public int m_disPortOrder
        {
            get;
            set;
        }

        /// <summary>
        /// ·Ö½âÆ÷ÐÅÏ¢ÁÐ±í 
        /// </summary>
        public DistributorData[] m_pDisInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Ìî³äÄ£Ê½
        /// </summary>
        private Size loadmode;
        public Size LoadMode
        {
            get
            {
                return loadmode;
            }
            set
            {
                loadmode = value;
            }
        }
        /// <summary>
        /// ´øÔØ´óÐ¡
        /// </summary>
        private Size loadSize;
        public Size LoadSize
        {
            get
            {
                return loadSize;
            }
            set
            {
                loadSize = value;
            }

        }

        /// <summary>
        /// ·¢ËÍ¿¨·Ö½âÆ÷ ÆÁ¸ñÌî³äÄ£Ê½
        /// </summary>
        public Size disLoadMode
        {
            get;
            set;
        }

        /// <summary>
        /// ·¢ËÍ¿¨·Ö½âÆ÷ ÆÁ¸ñ´øÔØ´óÐ¡
        /// </summary>
        public Size disLoadSize
        {
            get;
            set;

        }

        /// <summary>
        /// »ñÈ¡Ö÷¿¨ÊäÈë¿Ú
        /// </summary>
        /// <returns></returns>
        public CWIN_Parameter[] GetParameter()
        {
            // ToArray returns a new array, so changes to that array do not alter the list,
            // although the CWIN_Parameter objects in it are shared.
            return _parameter.ToArray();
        }
        /// <summary>
        /// ÉèÖÃÖ÷¿¨ÊäÈë¿Ú
        /// </summary>
        /// <param name="pa"></param>
        public void SetParameter(CWIN_Parameter pa)
        {
            // Appends with no duplicate check, so the same parameter can appear more than once.
            _parameter.Add(pa);
        }
        /// <summary>
        /// Çå³ýÖ÷¿¨ÊäÈë¿Ú
        /// </summary>
        public void ClearParameter()
        {
            // Clear empties the existing list object, so any code still holding that list through
            // the public field sees it empty; a new list then replaces it.
            _parameter.Clear();
            _parameter = new List<CWIN_Parameter>();
        }

        /// <summary>
        /// É¾³ýÖªÐèÌõÄ¿ ³É¹¦·µ»ØtrueÊÓÆµÊäÈë¿Ú·µ»ØÊä³ö¿×Êý Ê§°Ü·µ»Øfalse
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public bool DeleteParameter(int nIndex)
        {
            // An index at or past the count returns false and leaves the list unchanged; otherwise
            // the entry is removed and later entries move down one place, so index 1 of a
            // three-item list leaves two items.
            if (nIndex >= _parameter.Count)
            {
                return false;
            }
            _parameter.RemoveAt(nIndex);

            return true;

        }
        /// <summary>
        /// ·Ö¹âÆ÷ÊÇ·ñÒÀ¸½ÓÚ¶ÔÓ¦µÄÖ÷¿¨¶Ë¿Ú
        /// </summary>
        public bool IsRedu
        {
            get;
            set;
        }

        /// <summary>
        /// ÓÃÒÀ¸½MCÖ÷¶Ë¿Ú
        /// </summary>
        public int Redu2port
        {
            get;
            set;
        }
        /// <summary>
        /// ÊÇ·ñÓÐ¸½½ÓµÄÖ÷¿¨¶Ë¿Ú
        /// </summary>
        public bool haveRedu
        {
            get;
            set;
        }
        /// <summary>
        /// ÓÃÒÀ¸½·ÖÆÁ¹âÆ÷
        /// </summary>
        public int reduPort
        {
            get;
            set;
        }

        /// <summary>
        /// Çå¿Õ·Ö½âÆ÷ÐÅÏ¢
        /// </summary>
        public void ClearDisInfo()
        {
            // Only the port lists are emptied; the 256 DistributorData objects stay, so references
            // held elsewhere remain valid.
            for (int i = 0; i < 256; i++)
            {
                m_pDisInfo[i].DisPortList.Clear();
            }
        }


    }

    /// <summary>
    /// One distributor slot, holding the port numbers assigned to it as a list of integers.
    /// </summary>
    public class DistributorData
    {
        public List<int> DisPortList
        {
            get;
            set;
        }

        public DistributorData()
        {
            DisPortList = new List<int>();
        }

        public DistributorData(DistributorData buff)
        {
            // The integers are copied into a new list, so the copy and the source can change on
            // their own.
            DisPortList = new List<int>();
            for (int i = 0; i < buff.DisPortList.Count; i++)
            {
                DisPortList.Add(buff.DisPortList[i]);
            }
        }
    }

}
