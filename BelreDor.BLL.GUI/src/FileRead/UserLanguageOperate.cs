/*
 * Looks up one text in Language\UserLanguage.xml by scanning the XML as a stream. The language
 * code comes from the INI setting that LanguageOperate reads. The scan finds the first node named
 * after that code, then the first later node named nodeName, and returns its text content. A
 * missing file gives an empty string, and a language or node that is not found gives "N/A".
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;


namespace BelreDor.BLL.GUI.FileRead
{
    /// <summary>
    /// 读取用户自定义文本
    /// </summary>
    public class UserLanguageOperate
    {
        /// <summary>
        /// 读取单个用户自定义文本
        /// </summary>
        /// <param name="nodeName">文本名称</param>
        public static string ReadLanguage(string nodeName)
        {
            string strValue = "N/A";
            string languagePath = Application.StartupPath + "\\Language\\UserLanguage.xml";
            // The language is read before the existence check, so a missing INI key still triggers
            // the INI copy even when the XML file is absent.
            string language = LanguageOperate.ReadDefaultLanguage("Language");
            try
            {
                if (!File.Exists(languagePath))
                {
                    return "";

                }

                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                Stream streamRead = currentAssembly.GetManifestResourceStream("Algorithms.Language.UserLanguage.xml");
                using (XmlTextReader reader = new XmlTextReader(languagePath))
                {
                    while (reader.Read())
                    {
                        if (reader.Name == language)
                        {
                            // This inner loop reads on through the rest of the document, not only
                            // inside the language element, so it can match nodeName in a later
                            // section.
                            while (reader.Read())
                            {
                                if (reader.Name == nodeName)
                                {
                                    strValue = reader.ReadString();
                                    break;
                                }
                            }
                            // Once the first node with the language name is reached, the outer
                            // loop stops whether or not nodeName was found.
                            break;
                        }
                    }
                }
            }
            catch (System.FormatException ex)
            {
                // Only FormatException is wrapped; XML and IO exceptions from the reader propagate
                // unchanged.
                throw new Exception(ex.ToString());
            }
            return strValue;
        }
    }
}
