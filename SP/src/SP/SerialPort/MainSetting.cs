using System;
using System.IO;
using System.Xml.Serialization;

namespace SP.SerialPort
{
    /// <summary>
    /// 串口配置，保存在程序目录的 Config/sp.xml 中；文件不存在或读取失败时用缺省值（COM1, 57600, None, 8, One）。
    /// Values are kept as text, the way SPDataLocal reads and writes them.
    /// </summary>
    public class MainSetting
    {
        private static readonly string m_strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "sp.xml");
        private static MainSetting m_default;

        public string PortName = "COM1";
        public string BaudRate = "57600";
        public string Parity = "None";
        public string DataBits = "8";
        public string StopBits = "One";

        /// <summary>
        /// Loaded from the file on first use; later changes stay in memory until Save.
        /// </summary>
        public static MainSetting Default
        {
            get
            {
                if (m_default == null)
                {
                    m_default = new MainSetting();
                    try
                    {
                        if (File.Exists(m_strPath))
                        {
                            using (FileStream fs = File.OpenRead(m_strPath))
                            {
                                m_default = (MainSetting)new XmlSerializer(typeof(MainSetting)).Deserialize(fs);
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
                new XmlSerializer(typeof(MainSetting)).Serialize(fs, this);
            }
        }
    }
}
