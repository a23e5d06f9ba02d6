/*
 * Reads and writes objects as XML files through XmlSerializer, opening the file for each call and
 * closing it afterwards. Loading hides its failures, while saving reports them.
 */
using System;
using System.IO;
using System.Xml.Serialization;


namespace Calculation.Utilities
{
    /// <summary>
    /// XML文件处理
    /// </summary>
    public class OperateToXML
    {
        /// <summary>
        /// 从path读取
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="type">要读取的对象类型</param>
        /// <returns>返回读取的对象</returns>
        public Object LoadFromXml(string path, Type type)
        {
            Object obj = null;
            FileStream fs = null;
            try
            {
                // Any failure here is swallowed, such as a missing file, unreadable XML or a type
                // the serializer cannot handle, so the method returns null. Callers must check for
                // null and cast the result to the requested type.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(type);
                obj = serializer.Deserialize(fs);
            }
            catch
            {

            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return obj;
        }
        /// <summary>
        /// 写xml到path
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="obj">需要写入的对象</param>
        /// <returns>返回是否写成功</returns>
        public bool SaveToXml(string path, object obj)
        {
            bool flag = false;
            StreamWriter sw = null;

            try
            {
                // StreamWriter creates the file, or overwrites it if it already exists.
                sw = new StreamWriter(path);
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(sw, obj);
                flag = true;
            }
            catch (Exception e)
            {
                // Errors are rethrown as a plain Exception carrying the original's text, so the
                // method either returns true or throws and never returns false.
                throw new Exception(e.ToString());
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }

            return flag;
        }
    }
}
