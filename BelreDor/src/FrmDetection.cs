/*
 * Probes the controller over the serial port or the network, as CConstant.SPorNet selects, and
 * shows the result as a tree. Detect runs when the form is shown and again on each button click.
 * It replaces Data and asks the protocol for the controller type. Only for type 1 projects does it
 * open a controller connection through Connect, read the four main ports index by index and then
 * close the connection. ShowData then rebuilds the tree from Data alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;
using SP.InternetPort;
using SP.SerialPort;
using SP.Utilities;
using SP.GaldefenControl;

namespace BelreDor
{
    /// <summary>
    /// 侦测：检查主控是否应答及其型号（握手 55 D1 D3 / D2），再逐个主端口读各分配器（序号 1~16，
    /// 到第一个不应答为止），结果列成树并保存在 Data 中。
    /// </summary>
    public class FrmDetection : FrmDialog
    {
        /// <summary>
        /// Serial settings handed in by the caller; only PortName and BaudRate are read here, for
        /// the label and for Connect.
        /// </summary>
        public struct SpSetting
        {
            public string PortName;
            public int BaudRate;
            public Parity Parity;
            public int DataBits;
            public StopBits StopBits;
        }

        private SpSetting m_spSetting;
        /// <summary>
        /// 1: projects with distributors (micro), whose distributors are probed.
        /// </summary>
        private int m_nType;
        private TreeView tvResult;

        /// <summary>
        /// 最近一次侦测的结果
        /// </summary>
        public CMainDectionData Data { get; private set; }

        public FrmDetection(SpSetting spSetting, int nType)
        {
            m_spSetting = spSetting;
            m_nType = nType;
            Data = new CMainDectionData();
            this.Text = Application.ProductName;
            this.ClientSize = new Size(360, 380);
            // In network mode the label lists every stored address, while Connect uses only the
            // first one.
            string strLink = CConstant.SPorNet == 0 ? "串口: " + spSetting.PortName + "  " + spSetting.BaudRate : "网口: " + string.Join(", ", NetDataLocal.ReadIPs().ToArray());
            Label lblLink = new Label() { Text = strLink, Location = new Point(15, 15), Size = new Size(330, 20) };
            tvResult = new TreeView() { Location = new Point(15, 40), Size = new Size(330, 285) };
            Button btnDetect = new Button() { Text = "侦测", Location = new Point(255, 338), Size = new Size(90, 28), ForeColor = SystemColors.ControlText };
            btnDetect.Click += delegate { Detect(); };
            this.Controls.AddRange(new Control[] { lblLink, tvResult, btnDetect });
            this.Shown += delegate { Detect(); };
        }

        private void Detect()
        {
            Cursor = Cursors.WaitCursor;
            Data = new CMainDectionData();
            CSPSendProtocol protocol = new CSPSendProtocol();
            // A result of -1 is taken as no answer; any other value counts as connected, and only
            // 0xC5 gets a type name.
            int nType = CConstant.SPorNet == 0 ? protocol.GetMainType() : protocol.GetMainType_net();
            Data.IsConnect = nType != -1;
            Data.strMainType = nType == 0xC5 ? "C5" : "";
            // Connect is tried only after the handshake succeeded, and CloseMainEX runs only when
            // Connect returned true.
            if (Data.IsConnect && m_nType == 1 && Connect())
            {
                byte[] byData = new byte[256];
                for (int nPort = 0; nPort < 4; nPort++)
                {
                    for (int nIndex = 0; nIndex < 16; nIndex++)
                    {
                        // Indexes are probed in order and the first non-answer ends that port. If
                        // indexes 0 to 2 answer and 3 fails, the port's list gets three entries
                        // and later indexes are never asked.
                        if (GaldefenControl.ReadDistributorMemorryEx(nPort, nIndex, 0, 0, byData, byData.Length, IntPtr.Zero) != 1)
                        {
                            break;
                        }
                        Data.m_listDistributorData[nPort].Add(new CDistributor() { nPort = nPort });
                    }
                }
                GaldefenControl.CloseMainEX();
            }
            ShowData();
            Cursor = Cursors.Default;
        }

        private bool Connect()
        {
            if (CConstant.SPorNet == 0)
            {
                return GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(m_spSetting.PortName)) == 1;
            }
            List<string> IPs = NetDataLocal.ReadIPs();
            return IPs.Count > 0 && GaldefenControl.ConnectMainNet(CDataChange.GetStringArray(IPs[0])[0].Trim()) == 1;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: one root for the controller, four port nodes with the
        /// distributor count in brackets, and one child per distributor, numbered from 1.
        /// </summary>
        private void ShowData()
        {
            tvResult.Nodes.Clear();
            if (!Data.IsConnect)
            {
                tvResult.Nodes.Add("未检测到主控");
                return;
            }
            TreeNode main = tvResult.Nodes.Add("主控 " + Data.strMainType);
            for (int nPort = 0; nPort < 4; nPort++)
            {
                TreeNode port = main.Nodes.Add("主端口" + (nPort + 1) + " (" + Data.m_listDistributorData[nPort].Count + ")");
                // Distributors answer in index order, so the list position is the index.
                for (int i = 0; i < Data.m_listDistributorData[nPort].Count; i++)
                {
                    port.Nodes.Add("分配器" + (i + 1));
                }
            }
            tvResult.ExpandAll();
        }
    }
}
