/*
 * Data containers passed between the UI and lower layers: a power timer schedule, product and
 * distributor mode lists, per-port receive statistics, and geometry for bright/dark line scans.
 * Where a constructor exists it fills in defaults. CPowerTimeOff sets an interval of 1 and an
 * empty schedule, CDistributor creates eight empty receive lists, and CBrigntDarkLineScanData
 * creates four CModuleLine entries whose edges all start at 1. Classes without such setup leave
 * their list fields null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelreDor.DAL.UI
{
    public class CPowerTimeOff
    {
        /// <summary>
        /// Because this is a struct, a List&lt;PowerSwich&gt; hands out copies: to change an entry,
        /// read it into a variable, edit it, and assign it back to the list index. In a default
        /// instance every string field is null.
        /// </summary>
        public struct PowerSwich
        {
            public string StartTime;
            public string StopTime;
            public string Swich1;
            public string Swich2;
            public string Swich3;
            public string Swich4;
            public string Swich5;
            public string Swich6;
        }
        public int Interval;
        public bool ISstrart;
        public List<PowerSwich> listData;

        public CPowerTimeOff()
        {
            // Defaults are an interval of 1, the timer not started, and an empty schedule list, so
            // callers can Add without a null check.
            Interval = 1;
            ISstrart = false;
            listData = new List<PowerSwich>();
        }
    }
}

namespace BelreDor.DAL.UI
{
    using BelreDor.DAL.UI.UIClassData;

    /// <summary>
    /// C5C专用
    /// </summary>
    public class CProductInfo_C5C
    {
      public List<string> pdList;
      public List<CLightMode[]> modedata;
      /// <summary>
      /// The constructor is empty, so pdList and modedata stay null until a caller assigns them.
      /// </summary>
      public CProductInfo_C5C()
        {

        }
    }

    /// <summary>
    /// 产品数据
    /// </summary>
    public class CDistrobutorInfo
    {
        public List<CDistrobutorPortMode> pdList;
        public List<CLightMode[]> modedata;
        /// <summary>
        /// As in CProductInfo_C5C, both lists are left null here.
        /// </summary>
        public CDistrobutorInfo()
        {

        }
    }
    /// <summary>
    /// 接收数据
    /// </summary>
    public class CReceiveData
    {
        public string strFirmware 
        { get; set; }
        public string strFactor 
        { get; set; }
        public string strFirmTime 
        { get; set; }
        public int nPort 
        { get; set; }
        public int nDisIndex 
        { get; set; }
        public int nDistributorPort 
        { get; set; }
        public int nRightPack 
        { get; set; }
        public int nErrorPack 
        { get; set; }
        public int nAllPack 
        { get; set; }
        public string strProductType 
        { get; set; }
        public string strHeight 
        { get; set; }
        public string strWidth 
        { get; set; }
        public string strChipType
        { get; set; }
    };

    public class CDistributor
    {
        public int nPort 
        { get; set; }

        public int nRightPack 
        { get; set; }

        public int nErrorPack 
        { get; set; }

        public int nAllPack 
        { get; set; }
        public string strFirmware 
        { get; set; }

        public string strFirmTime 
        { get; set; }

        public string strFactor 
        { get; set; }

        /// <summary>
        /// The constructor fixes this at eight lists, one per slot. Valid indexes are 0 to 7, and
        /// any other index throws IndexOutOfRangeException.
        /// </summary>
        public List<CReceiveData>[] listReceiveData;

        public CDistributor()
        {
            listReceiveData = new List<CReceiveData>[8];
            for (int i = 0; i < 8; i++ )
            {
                listReceiveData[i] = new List<CReceiveData>();
            }
        }
    };

    public class CDmx_Pro
    {
        public string strFirmware 
        { get; set; }

        public string strFactor 
        { get; set; }

        public string strFirmTime 
        { get; set; }

        public int nPort 
        { get; set; }

        public int nRightPack 
        { get; set; }

        public int nErrorPack 
        { get; set; }

        public int nAllPack 
        { get; set; }
        /// <summary>
        /// CDmx_Pro declares no constructor, so this stays null until assigned.
        /// </summary>
        public CReceiveData receive 
        { get; set; }
    }

    public class CBrigntDarkLineScanData
    {
        public int nMainPort 
        { get; set; }     
        public int nIndex 
        { get; set; }
        public int nStartX 
        { get; set; }
        public int nStartY 
        { get; set; }
        public int nWidth 
        { get; set; }
        public int nHeight 
        { get; set; }
        public int nRowIndex 
        { get; set; }
        public int nColIndex 
        { get; set; }
        public int nLedStartX 
        { get; set; }
        public int nLedStartY 
        { get; set; }
        public bool bSelect 
        { get; set; }
        public CModuleLine[] listModule 
        { get; set; }

        public CBrigntDarkLineScanData()
        {
            // Exactly four module entries are created, so indexes 0 to 3 are valid and no slot is
            // null after construction.
            listModule = new CModuleLine[4];
            for (int i = 0; i < 4; i++)
            {
                listModule[i] = new CModuleLine();
            }
        }
    }

    public class CModuleLine
    {
        public double dbLeft
        { get; set; }
        public double dbTop
        { get; set; }
        public double dbRight
        { get; set; }
        public double dbBottom
        { get; set; }

        public CModuleLine()
        {
            // All four edges default to 1.0, and every entry in a new CBrigntDarkLineScanData
            // starts with these values.
            dbLeft = 1d;
            dbTop = 1d;
            dbRight = 1d;
            dbBottom = 1d;
        }
    }
}
