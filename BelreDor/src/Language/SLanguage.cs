/*
 * Holds the current UI language as one static value shared by all instances. It is loaded from the
 * Config Language.ini on first construction and written back whenever it is set.
 * ChangeCtrlLanguage sets the current thread's UI culture by using the enum value as a culture
 * identifier. ApplyResource reapplies a control's compiled form resources, looked up for that UI
 * culture, by walking menus, tool strips, containers and list view columns by name.
 * ApplyResourceChildControl handles the nested items.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using BelreDor.BLL.GUI.FileRead;

namespace BelreDor.Language
{
    class SLanguage
    {
        /// <summary>
        /// 语言类型
        /// </summary>
        public enum LanguageType
        {
            /// <summary>
            /// NO marks "not yet loaded" and is not a culture identifier.
            /// </summary>
            NO = 99999, //无效
            /// <summary>
            /// The other values are culture identifiers passed to CultureInfo, e.g. CHS 0x0804
            /// gives Simplified Chinese.
            /// </summary>
            EN = 0x0009,//英语
            CHS = 0x0804, //简体中文
            CHT = 0x0404,//繁体中文
            JA = 0x0011,//日本
        }

        /// <summary>
        /// Because this is static, every SLanguage instance sees the same language, and NO means it
        /// has not been read from the file yet.
        /// </summary>
        private static LanguageType _lang = LanguageType.NO;
        private static string _languagePath = Application.StartupPath + "\\Config\\Language.ini";


        public SLanguage()
        {
            // Only the first construction reads the ini; later ones keep whatever value was loaded
            // or set.
            if (_lang == LanguageType.NO)
                _lang = ReadLanguage();
        }


        /// <summary>
        /// 获得当前语言
        /// </summary>
        /// <returns></returns>
        public LanguageType GetCurLanuage()
        {
            return _lang;
        }
        /// <summary>
        /// 设置当前语言,并将当前语言写入配置文件
        /// </summary>
        /// <param name="lang"></param>
        public void SetCurLanuage(LanguageType lang)
        {
            // Changes the value for all instances, then persists it by its enum name, e.g. "CHS".
            _lang = lang;
            WriteLanguage(lang);
        }
        /// <summary>
        /// 改变当前线程的界面语言
        /// </summary>
        /// <param name="obj"></param>
        public void ChangeCtrlLanguage(ILanguage obj)
        {
            {
                try
                {
                    // For example, EN (0x0009) gives the neutral English culture. For NO,
                    // CultureInfo throws and the empty catch leaves the culture unchanged.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((int)_lang);
                }
                catch
                {
                }
            }
        }
        #region 读写上次使用的语言

        /// <summary>
        /// 读上次使用的语言 
        /// </summary>
        /// <returns></returns>
        private LanguageType ReadLanguage()
        {
            string sLang = "EN";
            Stream stmTemp = null;
            StreamWriter swTemp = null;
            StreamReader srTemp = null;

            try
            {
                IniFiles iniTemp = new IniFiles(_languagePath);
                sLang = iniTemp.ReadString("Setup", "Language", "error");

                // When the key is missing, the embedded default ini is written to disk and the key
                // is read again through iniTemp.
                if (sLang == "error")
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();

                    stmTemp = assembly.GetManifestResourceStream("BelreDor.Language.Language.ini");
                    swTemp = new StreamWriter(_languagePath);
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
                throw new ApplicationException(e.ToString());
            }
            finally
            {
                // Closes whatever an exception left open; a second Close on an already closed
                // stream, writer or reader does nothing more.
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
            // The stored text must be a case-sensitive enum name such as "CHS", or a number such
            // as "9", which gives EN. Anything else, "error" included, makes Enum.Parse throw
            // ArgumentException.
            return (LanguageType)Enum.Parse(typeof(LanguageType), sLang);
        }

        /// <summary>
        /// 写入语言到配置文件
        /// </summary>
        /// <param name="lang"></param>
        private void WriteLanguage(LanguageType lang)
        {
            try
            {
                IniFiles iniTemp = new IniFiles(_languagePath);
                // Written as the enum name so ReadLanguage can parse it back.
                iniTemp.WriteString("Setup", "Language", lang.ToString());
            }
            catch (FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }
        #endregion


        /// <summary>
        /// 绑定控件资源 
        /// </summary>
        /// <param name="ctrl"></param>
        private void ApplyResource(System.Windows.Forms.Control ctrl)
        {
            // Resources come from those compiled for ctrl's own type and are looked up for the
            // current UI culture, with each child found by its Name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ctrl.GetType());

            foreach (Control c in ctrl.Controls)
            {
                // MenuStrip is tested before ToolStrip, which it also is, so nested drop-downs are
                // handled; continue skips applying resources to the strip itself.
                if (typeof(MenuStrip).IsInstanceOfType(c))
                {
                    MenuStrip ms = c as MenuStrip;

                    // Every top-level item is taken as a ToolStripItem, so a separator there is
                    // applied too.
                    foreach (ToolStripItem tsitem in ms.Items)
                    {
                        resources.ApplyResources(tsitem, tsitem.Name);
                        ApplyResourceChildControl(resources, tsitem);
                    }
                    continue;
                }
                else if (typeof(ToolStrip).IsInstanceOfType(c))
                {
                    ToolStrip ts = c as ToolStrip;
                    // Only top-level items are applied here; drop-down children are not visited.
                    foreach (ToolStripItem item in ts.Items)
                    {
                        resources.ApplyResources(item, item.Name);
                    }
                    continue;
                }
                // Every other child gets its own resources before its contents.
                resources.ApplyResources(c, c.Name);
                // Only these container types have their children walked, so the contents of any
                // other child are left alone.
                if (typeof(GroupBox).IsInstanceOfType(c))
                {

                    GroupBox gb = c as GroupBox;
                    foreach (Control ic in gb.Controls)
                    {
                        resources.ApplyResources(ic, ic.Name);
                        ApplyResourceChildControl(resources, ic);
                    }

                }
                else if (typeof(Panel).IsInstanceOfType(c))
                {
                    Panel gb = c as Panel;
                    foreach (Control ic in gb.Controls)
                    {
                        resources.ApplyResources(ic, ic.Name);
                        ApplyResourceChildControl(resources, ic);
                    }
                }
                else if (typeof(UserControl).IsInstanceOfType(c))
                {
                    UserControl uc = c as UserControl;
                    foreach (Control item in uc.Controls)
                    {
                        resources.ApplyResources(item, item.Name);
                        ApplyResourceChildControl(resources,item);
                    }
                }
                else if (typeof(SplitContainer).IsInstanceOfType(c))
                {
                    // A SplitContainer's children live in Panel1 and Panel2, so both panels are
                    // walked.
                    SplitContainer sc = c as SplitContainer;
                    foreach (Control item in sc.Panel1.Controls)
                    {
                        resources.ApplyResources(item, item.Name);
                        ApplyResourceChildControl(resources, item);
                    }
                    foreach (Control item in sc.Panel2.Controls)
                    {
                        resources.ApplyResources(item, item.Name);
                        ApplyResourceChildControl(resources, item);
                    }

                }

            }
            // The control itself is applied last, under the designer key "$this".
            resources.ApplyResources(ctrl, "$this");

        }

        /// <summary>
        /// Applies resources depth first, children before their owner.
        /// </summary>
        private void ApplyResourceChildControl(ComponentResourceManager res, object obj)
        {
            // Only ToolStripMenuItem entries of a drop-down are followed; separators and other
            // item types there are skipped.
            if (typeof(ToolStripMenuItem).IsInstanceOfType(obj))
            {
                ToolStripMenuItem tsi = obj as ToolStripMenuItem;
                if (tsi.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem tsitem in tsi.DropDownItems)
                    {
                        if (tsitem.GetType() == typeof(ToolStripMenuItem))
                        {
                            ApplyResourceChildControl(res, tsitem);
                        }
                    }
                }
                res.ApplyResources(obj, (obj as ToolStripMenuItem).Name);
            }
            else
            {
                // ListView is checked before Control, so a list view gets only its columns here
                // and its own resources come from the caller.
                if(typeof(ListView).IsInstanceOfType(obj))
                {
                    ListView lv = obj as ListView;
                    foreach (ColumnHeader item in lv.Columns)
                    {
                        // Column resources are keyed by Tag, the designer name of the column; a
                        // column with no Tag keeps its text.
                        if (item.Tag != null)
                            res.ApplyResources(item, item.Tag.ToString());
                    }
                }
                else if(typeof(Control).IsInstanceOfType(obj))
                {
                    Control ctrl = obj as Control;
                    // Every child is visited first, then the control itself is applied by Name.
                    if (ctrl.Controls.Count>0)
                    {
                        foreach (Control item in ctrl.Controls)
                        {
                            ApplyResourceChildControl(res, item);
                        }
                    }
                    res.ApplyResources(obj, (obj as Control).Name);
                }
                

            }
        }

    }
}
