using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SP.InternetPort
{
    /// <summary>
    /// 网口配置：设备IP列表（"ip (name)"）及端口，保存在程序目录的 Config/tcp.xml 中。
    /// The list is empty until device search or the user fills it (e.g. with 127.0.0.1).
    /// </summary>
    public class TcpSetting
    {
        private static readonly string m_strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "tcp.xml");
        private static TcpSetting m_default;

        public List<string> NetPorts = new List<string>();
        public int PortNumber = 5761;

        /// <summary>
        /// Loaded from the file on first use; later changes stay in memory until Save.
        /// </summary>
        public static TcpSetting Default
        {
            get
            {
                if (m_default == null)
                {
                    m_default = new TcpSetting();
                    try
                    {
                        if (File.Exists(m_strPath))
                        {
                            using (FileStream fs = File.OpenRead(m_strPath))
                            {
                                m_default = (TcpSetting)new XmlSerializer(typeof(TcpSetting)).Deserialize(fs);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return m_default;
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(m_strPath));
            using (FileStream fs = File.Create(m_strPath))
            {
                new XmlSerializer(typeof(TcpSetting)).Serialize(fs, this);
            }
        }
    }
}
