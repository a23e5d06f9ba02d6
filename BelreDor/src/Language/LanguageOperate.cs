/*
 * Keeps the UI language and a few start-up settings in the Config Language.ini through IniFiles,
 * and relabels WinForms controls from per-language XML files. ReadDefaultLanguage supplies the
 * language code that GetLanguageList and GetNames use. If the ini has no language key, it first
 * writes an embedded copy of the ini to disk. GetNames walks a control tree and loads a
 * name-to-text table once through ReadResource. It passes that table down so child controls, menu
 * items, tool strip items and list view columns are relabelled. The remaining methods each read or
 * write one Setup key in the same ini.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;
using BelreDor.BLL.GUI.FileRead;
namespace BelreDor.Language
{
    class LanguageOperate
    {
       /// <summary>
       /// Shared by every Setup read and write in this class, and built from the executable's
       /// folder when the class is first used.
       /// </summary>
       private static string LanguageDefaultPath = Application.StartupPath + "\\Config\\Language.ini";


        /// <summary>
        /// 读默认语言 
        /// </summary>
        /// <returns></returns>
        public static string ReadDefaultLanguage()
        {
            string sLang = "EN";
            Stream stmTemp = null;
            StreamWriter swTemp = null;
            StreamReader srTemp = null;

            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // "error" is the marker for a missing key, so a stored value with that exact text
                // is handled the same way.
                sLang = iniTemp.ReadString("Setup", "Language", "error");

                // The embedded ini is written over the path and the key is read again through
                // iniTemp; if that copy still lacks the key, "error" is returned to the caller.
                if (sLang == "error")
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

                    stmTemp = assembly.GetManifestResourceStream("ShowBox.UI.Language.Language.ini");
                    swTemp = new StreamWriter(LanguageDefaultPath);
                    srTemp = new StreamReader(stmTemp);
                    swTemp.Write(srTemp.ReadToEnd());
                    swTemp.Flush();

                    sLang = iniTemp.ReadString("Setup", "Language", "error");

                    stmTemp.Close();
                    swTemp.Close();
                    srTemp.Close();
                }
            }
            catch (FormatException e)
            {
                // Only FormatException is wrapped; IO and other exceptions leave the method as
                // they are.
                throw new ApplicationException(e.ToString());
            }
            finally
            {
                // Reached also when an exception skipped the closes above; closing a stream,
                // writer or reader a second time does nothing more.
                if (stmTemp != null)
                {
                    stmTemp.Close();
                }
                if (swTemp != null)
                {
                    swTemp.Close();
                }
                if (srTemp != null)
                {
                    srTemp.Close();
                }
            }
            return sLang;
        }

        /// <summary>
        /// 读配置文件 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] ReadConfig(string path)
        {
            // The result always has four strings in this order: product name, row count, column
            // count, gray value.
            List<string> strList = new List<string>();
            try
            {
                IniFiles iniTemp = new IniFiles(path);
                strList.Add(iniTemp.ReadString("Product", "Name", "P3.9"));
                int nValue = 128;
                // A missing key yields the default text, e.g. "128", which parses to 128. Text
                // that does not parse makes TryParse set nValue to 0, so "0" is added rather than
                // the preset value.
                int.TryParse(iniTemp.ReadString("Product", "Row", "128"), System.Globalization.NumberStyles.Any, null, out nValue);
                strList.Add(nValue.ToString());
                nValue = 128;
                int.TryParse(iniTemp.ReadString("Product", "Col", "128"), System.Globalization.NumberStyles.Any, null, out nValue);
                strList.Add(nValue.ToString());
                nValue = 14;
                int.TryParse(iniTemp.ReadString("Product", "Gray", "14"), System.Globalization.NumberStyles.Any, null, out nValue);
                strList.Add(nValue.ToString());
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
            return strList.ToArray();
        }


        /// <summary>
        /// 写默认语言
        /// </summary>
        /// <param name="lang"></param>
        public static void WriteDefaultLanguage(string lang)
        {
            try
            {
                // The language is always written to the Config ini. The PriraVia copy is updated
                // only when that file already exists, so both stay in step without creating a new
                // file.
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                iniTemp.WriteString("Setup", "Language", lang);
                string filePath = Application.StartupPath + "\\PriraVia\\config\\Language.ini";
                if (File.Exists(filePath))
                {
                    iniTemp = new IniFiles(Application.StartupPath + "\\PriraVia\\config\\Language.ini");
                    iniTemp.WriteString("Setup", "Language", lang);
                }
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 获取语言List
        /// </summary>
        /// <returns></returns>
        public static IList GetLanguageList()
        {
            //语言
            string dSelectLang = ReadDefaultLanguage();

            // Entries keep document order, and no matching Area gives an empty list.
            IList retlist = new ArrayList();  //word集合
            string languagePath = Application.StartupPath + "//Language//LanguageList.xml";
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, DTDs and external entities named in the file are not fetched while
            // loading.
            xmldoc.XmlResolver = null;
            xmldoc.Load(languagePath);
            XmlNode root = xmldoc.DocumentElement;
            // Selects Item elements under the Area whose Language child text equals the current
            // code, e.g. "EN".
            XmlNodeList nodelist = root.SelectNodes("Area[Language='" + dSelectLang + "']/List/Item");
            foreach (XmlNode node in nodelist)
            {
                retlist.Add(node.InnerText);
            }
            return retlist;
        }
        /// <summary>
        /// 读XML国际化资源文件 
        /// </summary>
        /// <param name="frmName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        private static Hashtable ReadResource(string frmName, string lang)
        {

            Hashtable iniResources = new Hashtable();
            // For any code other than these four, the table is returned empty and no file is
            // loaded.
            if (lang != "EN" && lang != "CHS" && lang != "CHT" && lang != "BE")
            {
                return iniResources;
            }

            // For example, lang "CHS" loads Language_CHS.xml from the Language folder under the
            // start-up path.
            string languagePath = Application.StartupPath + "//Language//Language_" + lang + ".xml";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(languagePath);
            XmlNode root = xmldoc.DocumentElement;
            // Only Control entries of the UserControl section named frmName are read, and an
            // absent section yields an empty table.
            XmlNodeList nodelist = root.SelectNodes("UserControl[Name='" + frmName + "']/Controls/Control");
            foreach (XmlNode node in nodelist)
            {
                try
                {
                    XmlNode name = node.SelectSingleNode("@name");
                    XmlNode text = node.SelectSingleNode("@text");
                    // An entry without a name attribute is skipped.
                    if (name != null)
                    {
                        // Keys are lowercased, and lookups in GetNames lowercase the control name
                        // too, so matching ignores case. A repeated name makes Hashtable.Add throw
                        // ArgumentException, which the FormatException catch does not handle.
                        iniResources.Add(name.InnerText.ToLower(), text.InnerText);
                    }

                }
                catch (FormatException e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
            return iniResources;

        }

        /// <summary>
        /// Sets the Text of each child of control, and through recursion of nested ones, when the
        /// child's lowercased Name is a key. The Text of control itself is not set here.
        /// </summary>
        public static void GetNames(Control control, Hashtable table)
        {
            // Only the outermost call loads a table, and recursive calls get the same one, so the
            // XML is read once per tree. The section is chosen by the name
            // StringOperate.GetStringLastPoint derives from control's runtime type.
            if (table == null)
            {
                table = ReadResource(StringOperate.GetStringLastPoint(control.GetType().ToString()), ReadDefaultLanguage());
            }
            try
            {
                // This is an exact type match, so a subclass of ContextMenuStrip skips this block.
                // Only ToolStripMenuItem entries are relabelled, together with their drop-downs.
                if (control.GetType() == typeof(ContextMenuStrip))
                {
                    ContextMenuStrip menu = control as ContextMenuStrip;
                    foreach (ToolStripItem tsitem in menu.Items)
                    {
                        if (tsitem.GetType() == typeof(ToolStripMenuItem))
                        {
                            GetSubControls((ToolStripMenuItem)tsitem, table);
                        }
                    }
                }

                foreach (Control c in control.Controls)
                {
                    Type t = c.GetType();
                    // MenuStrip is also a ToolStrip, so it is tested first and only its
                    // ToolStripMenuItem entries are walked with their drop-downs. A MenuStrip
                    // subclass fails the exact match and takes the ToolStrip branch.
                    if (t == typeof(MenuStrip))
                    {
                        MenuStrip ms = c as MenuStrip;
                        foreach (ToolStripItem tsitem in ms.Items)
                        {
                            if (tsitem.GetType() == typeof(ToolStripMenuItem))
                            {
                                GetSubControls((ToolStripMenuItem)tsitem, table);
                            }
                        }
                    }
                    else if (typeof(ToolStrip).IsInstanceOfType(c))
                    {
                        // Any ToolStrip type, e.g. StatusStrip, lands here. Each item, separators
                        // included, goes to the ToolStripItem overload, so drop-down children are
                        // not visited.
                        ToolStrip ts = c as ToolStrip;
                        foreach (ToolStripItem tsitem in ts.Items)
                        {
                            GetSubControls(tsitem, table);
                        }
                    }
                    else if (t == typeof(ListView) || t.Name == "ListViewEx")
                    {
                        // List views get their context menu and columns relabelled, but their
                        // child controls are not walked.
                        if (c.ContextMenuStrip != null)
                        {
                            ContextMenuStrip listmenu = c.ContextMenuStrip;
                            foreach (ToolStripItem tsitem in listmenu.Items)
                            {
                                if (tsitem.GetType() == typeof(ToolStripMenuItem))
                                {
                                    GetSubControls((ToolStripMenuItem)tsitem, table);
                                }
                            }
                        }
                        ListView lv = c as ListView;
                        foreach (ColumnHeader item in lv.Columns)
                        {
                            GetSubControls(item, table);
                        }
                    }
                    else
                    {
                        // Other containers are walked recursively with the same table.
                        if (c.Controls.Count > 0)
                        {
                            GetNames(c, table);

                        }
                    }

                    // Runs for every child after its contents, strips and list views included.
                    if (table.Contains(c.Name.ToLower()))
                        c.Text = (string)table[c.Name.ToLower()];
                }
            }
            catch (FormatException e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// Relabels drop-down children depth first, then the item itself. Entries in a drop-down
        /// that are not ToolStripMenuItem, such as separators, are skipped.
        /// </summary>
        private static void GetSubControls(ToolStripMenuItem tsi, Hashtable table)
        {
            if (tsi.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem tsitem in tsi.DropDownItems)
                {
                    if (tsitem.GetType() == typeof(ToolStripMenuItem))
                    {
                        GetSubControls((ToolStripMenuItem)tsitem, table);
                    }
                }
            }
            // The cast selects the ToolStripItem overload; without it the call would resolve to
            // this method again and never end.
            GetSubControls((ToolStripItem)tsi, table);
        }

        private static void GetSubControls(ToolStripItem item, Hashtable table)
        {
            if (table.Contains(item.Name.ToLower()))
            {
                item.Text = (string)table[item.Name.ToLower()];
                // The same text becomes the tooltip, so a tooltip of the item's own is replaced
                // whenever its name is found.
                item.ToolTipText = (string)table[item.Name.ToLower()];
            }
        }

        private static void GetSubControls(ColumnHeader col, Hashtable table)
        {
            // Columns are keyed by the lowercased text of Tag rather than by Name, and a column
            // with no Tag is left as it is.
            if (col.Tag != null && table.Contains(col.Tag.ToString().ToLower()))
            {
                col.Text = (string)table[col.Tag.ToString().ToLower()];
            }
        }

        /// <summary>
        /// 写默认版本
        /// </summary>
        /// <param name="version"></param>
        public static void WriteDefaultVersion(int version)
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // Stored as StartVersion under Setup, in the same ini as the language.
                iniTemp.WriteInteger("Setup", "StartVersion", version);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 读默认版本
        /// </summary>
        /// <returns></returns>
        public static int ReadDefaultVersion()
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // 0 is the default passed for an absent key.
                return iniTemp.ReadInteger("Setup", "StartVersion", 0);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 写默认通讯方式
        /// </summary>
        /// <param name="communication"></param>
        public static void WriteDefaultCommunication(int communication)
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // Stored as Communication under Setup, in the same ini as the language.
                iniTemp.WriteInteger("Setup", "Communication", communication);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 读默认通讯方式
        /// </summary>
        /// <returns></returns>
        public static int ReadDefaultCommunication()
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // 0 is the default passed for an absent key.
                return iniTemp.ReadInteger("Setup", "Communication", 0);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 写亮暗线开关
        /// </summary>
        /// <param name="bTurnOn"></param>
        public static void WriteBrightDark(bool bTurnOn)
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // Stored as BrightDarkLine under Setup in the same ini.
                iniTemp.WriteBool("Setup", "BrightDarkLine", bTurnOn);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        /// <summary>
        /// 读亮暗线开关
        /// </summary>
        /// <returns></returns>
        public static bool ReadBrightDark()
        {
            try
            {
                IniFiles iniTemp = new IniFiles(LanguageDefaultPath);
                // false is the default passed for an absent key.
                return iniTemp.ReadBool("Setup", "BrightDarkLine", false);
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }
    }
}
