/*
 * Adds distributor number and distributor port boxes to the scan card selection dialog. When it
 * closes with OK, the base's selection from GetSendCard and the two numbers are copied into
 * m_stuSlectMicro for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelreDor
{
    /// <summary>
    /// 选择MICRO卡：在接收卡选择之外再选分配器序号与分配器端口，结果放在m_stuSlectMicro
    /// </summary>
    public class FrmSelectMicro : BelreDor.VCS.FrmSelectScanCard1
    {
        /// <summary>
        /// Filled only on an OK close; any other close leaves it as it was.
        /// </summary>
        public SelectMicroData m_stuSlectMicro;
        private NumericUpDown numDisIndex, numDisPort;

        public FrmSelectMicro(bool bRead)
            : base(bRead)
        {
            rbtnAll.Text = "全部MICRO";
            rbtnSelect.Text = "指定MICRO";
            numDisIndex = AddNum("分配器序号");
            numDisPort = AddNum("分配器端口");
            FormClosing += delegate
            {
                if (DialogResult != DialogResult.OK)
                {
                    return;
                }
                int nMode = 0, nPort = 0, nStart = 0, nEnd = 0;
                GetSendCard(ref nMode, ref nPort, ref nStart, ref nEnd);
                m_stuSlectMicro = new SelectMicroData();
                m_stuSlectMicro.m_isAllMicro = nMode;
                m_stuSlectMicro.m_nMainPort = nPort;
                m_stuSlectMicro.m_nDisIndex = (int)numDisIndex.Value;
                m_stuSlectMicro.m_nDisPort = (int)numDisPort.Value;
                m_stuSlectMicro.m_listMicroIndex = new List<int>();
                // Inclusive range: start 3 and end 5 give 3, 4, 5; an end below the start gives an
                // empty list.
                for (int i = nStart; i <= nEnd; i++)
                {
                    m_stuSlectMicro.m_listMicroIndex.Add(i);
                }
            };
        }
    }
}
