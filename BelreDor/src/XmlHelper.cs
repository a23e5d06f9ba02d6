/*
 * Static helpers that save an object to an XML file with XmlSerializer and load it back. A file
 * saved with a custom root name can only be read by a serializer that expects that root.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BelreDor
{
    public class XmlHelper
    {

        public static object DeserializeFromXml(string xmlFilePath, Type type)
        {
            object obj = null;
            // A missing file gives null, but malformed XML or an unexpected root still throws from
            // Deserialize.
            if (File.Exists(xmlFilePath))
            {
                using (StreamReader stringReader = new StreamReader(xmlFilePath))
                {
                    //将XML文本转换成对象。
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    obj = xmlSerializer.Deserialize(stringReader);
                }
            }
            return obj;
        }

        public static void SerializeToXml(object srcObject, Type type, string xmlFilePath, string xmlRootName)
        {
            // A null object or an empty path writes nothing and gives no error.
            if ((srcObject != null) && !string.IsNullOrEmpty(xmlFilePath))
            {
                type = (type != null) ? type : srcObject.GetType();
                // FileMode.Create replaces any existing contents of the file before serializing.
                using (FileStream fileStream = new FileStream(xmlFilePath, FileMode.Create, FileAccess.Write))
                {
                    //初始化XmlSerializer类的新实例。
                    XmlSerializer xmlSerializer = string.IsNullOrEmpty(xmlRootName) ? new XmlSerializer(type) : new XmlSerializer(type, new XmlRootAttribute(xmlRootName));
                    //将对象序列化为 XML 文档，并将它们写入指定的 Stream。
                    xmlSerializer.Serialize(fileStream, srcObject);

                }

            }
        }
    }
}
