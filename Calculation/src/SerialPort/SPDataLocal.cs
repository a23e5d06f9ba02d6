/*
 * Loads and saves one serial-port configuration as XML. SpSetting holds the five port parameters.
 * ReadData fills one from sp.xml in the application's Config folder, or from an embedded resource
 * when that file is missing. WriteData writes a setting back to the same path. The element names
 * WriteData produces come from the DataTable column names, and these match the cases ReadData
 * looks for. Enum members are written with ToString and read back with Enum.Parse, so a file
 * written here reads back into the same values.
 */
using System;
using System.Xml;
using System.IO.Ports;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data;


namespace Calculation.SerialPort
{
    /// <summary>
    /// 串口结构
    /// </summary>
    public struct SpSetting
    {
        /// <summary>
        /// Default-initialised value: PortName is null and every numeric and enum field is zero.
        /// ReadData returns it unchanged when no configuration source is found.
        /// </summary>
        public static readonly SpSetting Empty;

        /// <summary>
        /// 获取默认串口设置
        /// </summary>
        public static SpSetting Default
        {
            get
            {
                // Every field is assigned before sp is returned, which is what lets this
                // uninitialised local be used.
                SpSetting sp;
                sp.PortName = "COM1";
                sp.BaudRate = 57600;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                return sp;
            }
        }
        /// <summary>
        /// 端口名
        /// </summary>
        public string PortName;

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate;
        /// <summary>
        /// 奇偶校验协议
        /// </summary>
        public Parity Parity;
        /// <summary>
        /// 一个字节的数据位数
        /// </summary>
        public int DataBits;
        /// <summary>
        /// 停止位数
        /// </summary>
        public StopBits StopBits;
    }

    /// <summary>
    /// 串口数据本地化类
    /// </summary>
    class SPDataLocal
    {
        /// <summary>
        /// xml配置文件默认路径
        /// </summary>
        static string m_strPath = Application.StartupPath + @"\Config\sp.xml";

        /// <summary>
        /// 读取串口配置
        /// </summary>
        public static SpSetting ReadData()
        {
            // Starts from Empty, so any element absent from the XML keeps its zero or null value.
            SpSetting sp = SpSetting.Empty;
            XmlReader reader = null;
            try
            {
                if (File.Exists(m_strPath))
                {
                    XmlTextReader textReader = new XmlTextReader(m_strPath);
                    // Clearing XmlResolver stops the reader from resolving external resources
                    // referenced by the file.
                    textReader.XmlResolver = null;
                    reader = textReader;
                }
                else
                {
                    Assembly asm = Assembly.GetExecutingAssembly();
                    // Fallback source when no file exists on disk; a null stream means the
                    // resource is absent, and Empty is returned as is.
                    Stream stream = asm.GetManifestResourceStream("ShowBox.SerialPort.Config.sp.xml");
                    if (stream == null)
                        return sp;

                    reader = XmlReader.Create(stream, new XmlReaderSettings());
                }

                // Matches on node name only, whatever the nesting, so an element with one of these
                // names anywhere in the document sets the field, and a later occurrence overwrites
                // an earlier one.
                while (reader.Read())
                {
                    switch (reader.Name)
                    {
                        case "PortName":
                            sp.PortName = reader.ReadString();
                            break;
                        case "BaudRate":
                            // int.Parse throws on non-numeric text; the catch below then returns
                            // whatever fields were filled before the failure.
                            sp.BaudRate = int.Parse(reader.ReadString());
                            break;
                        case "Parity":
                            string sParity = reader.ReadString();
                            // Enum.Parse maps the member name written by WriteData, e.g. "Even",
                            // back to Parity.Even; the match is case-sensitive and an unknown name
                            // throws.
                            sp.Parity = (Parity)Enum.Parse(typeof(Parity), sParity);
                            break;
                        case "DataBits":
                            sp.DataBits = int.Parse(reader.ReadString());
                            break;
                        case "StopBits":
                            string sSB = reader.ReadString();
                            sp.StopBits = (StopBits)Enum.Parse(typeof(StopBits), sSB);
                            break;
                    }
                }
                // Reached only when no exception occurred during reading.
                reader.Close();
            }
            catch (Exception)
            {
            }
            // Returns the partly or fully filled setting; the caller gets no separate signal that
            // reading failed.
            return sp;
        }

        /// <summary>
        /// 写入串口配置
        /// </summary>
        public static void WriteData(SpSetting sp)
        {
            // The DataSet name becomes the XML root element, and the table name wraps the row's
            // values, e.g. <YSerialPort><PortName>COM1</PortName>...</YSerialPort>.
            using (DataSet ds = new DataSet(Application.ProductName))
            {
                using (DataTable dt = new DataTable("YSerialPort"))
                {
                    // Every column is typed string, so each value is stored in its text form and
                    // ReadData parses it back.
                    DataColumn dc = new DataColumn();
                    dc.DataType = typeof(string);
                    dc.ColumnName = "PortName";
                    dt.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = typeof(string);
                    dc.ColumnName = "BaudRate";
                    dt.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = typeof(string);
                    dc.ColumnName = "Parity";
                    dt.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = typeof(string);
                    dc.ColumnName = "DataBits";
                    dt.Columns.Add(dc);

                    dc = new DataColumn();
                    dc.DataType = typeof(string);
                    dc.ColumnName = "StopBits";
                    dt.Columns.Add(dc);

                    // The file holds exactly one row, the single setting passed in.
                    DataRow dr = dt.NewRow();
                    dr["PortName"] = sp.PortName;
                    dr["BaudRate"] = sp.BaudRate.ToString();
                    dr["Parity"] = sp.Parity.ToString();
                    dr["DataBits"] = sp.DataBits.ToString();
                    dr["StopBits"] = sp.StopBits.ToString();

                    dt.Rows.Add(dr);
                    ds.Tables.Add(dt);
                    ds.AcceptChanges();
                    // Overwrites the file at m_strPath; the Config folder must already exist, as
                    // WriteXml does not create directories.
                    ds.WriteXml(m_strPath);
                }
            }
        }
    }
}
