/*
 * Reads and writes objects as XML files through XmlSerializer, closing the stream in a finally
 * block. Loading hides every failure and returns null, while saving rethrows any failure as a
 * plain Exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BelreDor {
    /// <summary>
    /// XML数据库
    /// </summary>
    class CDataManage {
        /// <summary>
        /// Returns null if the file is missing, unreadable or not of the given type, so callers
        /// must check for null before casting.
        /// </summary>
        public object LoadFromXml(string path, Type type) {
            object result = null;
            FileStream fs = null;
            try {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                XmlSerializer serializer = new XmlSerializer(type);
                result = serializer.Deserialize(fs);
            } catch { } finally {
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        public bool SaveToXml(string path, object obj) {
            bool result = false;
            StreamWriter sw = null;
            try {
                // Creates the file, or overwrites it if it already exists.
                sw = new StreamWriter(path);
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(sw, obj);
                result = true;
            } catch (Exception e) {
                // Keeps only the original exception's text, not its type.
                throw new System.Exception(e.ToString());
            } finally {
                if (sw != null)
                    sw.Close();
            }
            // Reached only on success, so this always returns true.
            return result;
        }
    }
}
