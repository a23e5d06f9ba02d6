/*
 * Holds what was detected about one main unit: firmware strings, a connection flag, type and
 * factor text, and three arrays of four lists each for receive, distributor and DMX data. The
 * constructor starts disconnected and fills every array slot with an empty list.
 */
using System.Collections.Generic;
using System.IO.Ports;
namespace BelreDor.DAL.UI
{
    public class CMainDectionData
    {
        public string strFirware
        {
            get;
            set;
        }
        public string strFirmTime
        {
            get;
            set;
        }

        public bool IsConnect
        {
            get;
            set;
        }

        public string strMainType { get; set; }
        public string strFactor { get; set; }

        public List<CReceiveData>[] listReceiveData;
        public List<CDistributor>[] m_listDistributorData;
        public List<CDmx_Pro>[] m_listDmxPro;


        public CMainDectionData()
        {
            IsConnect = false;

            listReceiveData = new List<CReceiveData>[4];
            m_listDistributorData = new List<CDistributor>[4];
            m_listDmxPro = new List<CDmx_Pro>[4];

            // After this loop, indices 0 to 3 of each array hold a list, so callers can add items
            // without null checks.
            for (int i = 0; i < 4; ++i)
            {
                listReceiveData[i] = new List<CReceiveData>();
                m_listDistributorData[i] = new List<CDistributor>();
                m_listDmxPro[i] = new List<CDmx_Pro>();
            }
        }
    }
}
