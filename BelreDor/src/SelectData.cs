using System.Collections.Generic;

namespace BelreDor
{
    /// <summary>
    /// One distributor port and the micro cards chosen on it (FrmReviseDistributor → SendDisPortData).
    /// Index and port are zero-based.
    /// </summary>
    public struct stDistPort
    {
        public int nDisIndex;
        public int nDisPort;
        public List<int> listMicro;
    }

    /// <summary>
    /// The micro cards an advanced-setting send, save or read goes to. m_isAllMicro 0 means every
    /// card; otherwise the cards in m_listMicroIndex behind distributor m_nDisIndex, port m_nDisPort.
    /// </summary>
    public struct SelectMicroData
    {
        public int m_isAllMicro;
        public int m_nMainPort;
        public int m_nDisIndex;
        public int m_nDisPort;
        public List<int> m_listMicroIndex;
    }

    /// <summary>
    /// The scan cards a VCS send, save or read goes to: m_nMode 0 means every card, otherwise the
    /// cards m_nStartIndex..m_nEndIndex on main port m_nMainPort.
    /// </summary>
    public struct SelectScanData
    {
        public int m_nMode;
        public int m_nMainPort;
        public int m_nStartIndex;
        public int m_nEndIndex;
    }
}
