/*
 * Keeps one language choice for the whole process in the static _lang, stored by enum name under
 * Setup/Language in Config\Language.ini, the same file and key LanguageOperate reads. Each
 * language is applied by setting the calling thread's UI culture, with the enum's integer value
 * used as the culture identifier. The constructor loads the file only while _lang is still NO, so
 * later instances reuse the loaded value. SetCurLanuage updates memory and file, and
 * ChangeCtrlLanguage re-applies the culture. ApplyResource and ApplyResourceChildControl re-apply
 * designer resources for a control's type to its children, menu items and ListView columns.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.BLL.GUI.FileRead;
using System.Threading;
using System.Reflection;

namespace BelreDor.BLL.GUI.FileRead
{
    public class SLanguage
    {
        /// <summary>
        /// Shared by every instance and thread. NO marks "not loaded yet" and makes the next
        /// constructor call read the INI file.
        /// </summary>
        public static LanguageType _lang = LanguageType.NO;
        private static string _languagePath = Application.StartupPath + "\\Config\\Language.ini";
        /// <summary>
        /// Every value except NO is passed to CultureInfo(int) as a culture identifier. Enum.Parse
        /// and ToString use the member names, so these names are also what the INI file stores.
        /// </summary>
        public enum LanguageType
        {
            NO = 99999,

            EN = 0x0009,
            CHS = 0x0804,
            CHT = 0x0404,
            JA = 0x0011,
            BE = 0x0019,
        }

        public SLanguage()
        {
            if (_lang == LanguageType.NO)
            {
                _lang = ReadLanguage();
            }
            try
            {
                // Only the current thread's UI culture changes. If CultureInfo rejects the
                // identifier, as it may for NO, the empty catch leaves the culture unchanged and
                // reports nothing.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((int)_lang);
            }
            catch
            {
            }
            
        }

        public LanguageType GetCurLanuage()
        {
            return _lang;
        }

        public void SetCurLanuage(LanguageType lang)
        {
            // Memory is updated before the write, so if WriteLanguage throws, _lang already holds
            // the new value while the file keeps the old one.
            _lang = lang;
            WriteLanguage(lang);
        }

        public void ChangeCtrlLanguage()
        {
            try
            {
                // Only the thread culture changes here; existing controls keep their text until
                // resources are applied again.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((int)_lang);
            }
            catch
            {
            }
        }

        private LanguageType ReadLanguage()
        {
            string str = "EN";
            Stream streamRead = null;
            StreamWriter streamWiter = null;
            StreamReader streamReader = null;
            try
            {
                IniFiles inifile = new IniFiles(_languagePath);
                str = inifile.ReadString("Setup", "Language", "error");
                if (str == "error")
                {
                    Assembly currentAssembly = Assembly.GetExecutingAssembly();
                    // The embedded resource name here is different from the one LanguageOperate
                    // copies; either one replaces the same Config\Language.ini.
                    streamRead = currentAssembly.GetManifestResourceStream("ShowBox.UI.Language.Language.ini");
                    streamWiter = new StreamWriter(_languagePath);
                    streamReader = new StreamReader(streamRead);
                    streamWiter.Write(streamReader.ReadToEnd());
                    streamWiter.Flush();
                    str = inifile.ReadString("Setup", "Language", "error");
                    streamRead.Close();
                    streamWiter.Close();
                    streamReader.Close();
                }
            }
            catch (System.FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
            finally
            {
                if (streamRead != null) streamRead.Close();
                if (streamWiter != null) streamWiter.Close();
                if (streamReader != null) streamReader.Close();
            }
            // Enum.Parse is case-sensitive and accepts a member name such as "CHS" or a numeric
            // string. An unknown name, including "error" left by a missing key, throws
            // ArgumentException, which is not caught.
            return (LanguageType)Enum.Parse(typeof(LanguageType), str);
        }

        private void WriteLanguage(LanguageType lang)
        {
            try
            {
                IniFiles inifile = new IniFiles(_languagePath);
                // Stores the member name, e.g. CHS, which ReadLanguage parses back.
                // LanguageOperate reads this same key but only recognises EN, CHS, CHT and BE.
                inifile.WriteString("Setup", "Language", lang.ToString());
            }
            catch (System.FormatException e)
            {
                throw new ApplicationException(e.ToString());
            }
        }

        private void ApplyResource(Control ctrl)
        {
            // Resources are looked up for the runtime type of ctrl, so the names used below must
            // match that type's designer resource names.
            System.ComponentModel.ComponentResourceManager res = new ComponentResourceManager(ctrl.GetType());

            foreach (Control item in ctrl.Controls)
            {
                // MenuStrip items are applied and then descended into; the strip itself gets no
                // ApplyResources call.
                if (typeof(MenuStrip).IsInstanceOfType(item))
                {
                    MenuStrip tsitem = item as MenuStrip;
                    foreach (ToolStripItem it in tsitem.Items)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                }
                else if (typeof(ToolStrip).IsInstanceOfType(item))
                {
                    ToolStrip tolitem = item as ToolStrip;
                    foreach (ToolStripItem it in tolitem.Items)
                    {
                        res.ApplyResources(it, it.Name);
                    }
                }
                else res.ApplyResources(item, item.Name);

                // This second chain runs regardless of the first and handles containers, applying
                // and recursing into their children. Children of any other kind of control are not
                // visited.
                if (typeof(GroupBox).IsInstanceOfType(item))
                {
                    GroupBox gpitem = item as GroupBox;
                    foreach (Control it in gpitem.Controls)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                }
                else if (typeof(Panel).IsInstanceOfType(item))
                {
                    Panel gpitem = item as Panel;
                    foreach (Control it in gpitem.Controls)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                }
                else if (typeof(UserControl).IsInstanceOfType(item))
                {
                    UserControl gpitem = item as UserControl;
                    foreach (Control it in gpitem.Controls)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                }
                else if (typeof(SplitContainer).IsInstanceOfType(item))
                {
                    SplitContainer gpitem = item as SplitContainer;
                    foreach (Control it in gpitem.Panel1.Controls)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                    foreach (Control it in gpitem.Panel2.Controls)
                    {
                        res.ApplyResources(it, it.Name);
                        ApplyResourceChildControl(res, it);
                    }
                }

            }

            // "$this" is the designer's resource key for the root control's own properties; it is
            // applied after all the children.
            res.ApplyResources(ctrl, "$this");


        }

        /// <summary>
        /// Takes object so that menu items, which are not Controls, can share the recursion.
        /// Branches are chosen by runtime type in the order menu item, ListView, any other Control.
        /// </summary>
        private void ApplyResourceChildControl(ComponentResourceManager res, object obj)
        {


            // Child menu items are applied before their parent, and only items that are exactly
            // ToolStripMenuItem are followed.
            if (typeof(ToolStripMenuItem).IsInstanceOfType(obj))
            {
                ToolStripMenuItem tsi = obj as ToolStripMenuItem;
                if (tsi.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem tsiChild in tsi.DropDownItems)
                    {
                        if (tsiChild.GetType() == typeof(ToolStripMenuItem))
                        {
                            ApplyResourceChildControl(res, tsiChild);
                        }
                    }
                }
                res.ApplyResources(obj, (obj as ToolStripMenuItem).Name);
            }

            else if (typeof(ListView).IsInstanceOfType(obj))
            {
                // For a ListView only the columns are applied here; the ListView's own properties
                // are not applied in this branch.
                ListView lv = obj as ListView;
                foreach (ColumnHeader col in lv.Columns)
                {
                    // Column resources are keyed by Tag; a column with no Tag keeps its text.
                    if (col.Tag != null)
                        res.ApplyResources(col, col.Tag.ToString());
                }
            }
            else if (typeof(Control).IsInstanceOfType(obj))
            {
                Control cc = obj as Control;
                // Descendants are applied before the control itself, at any depth.
                if (cc.Controls.Count > 0)
                {
                    foreach (Control item in cc.Controls)
                    {
                        this.ApplyResourceChildControl(res, item);
                    }
                }
                res.ApplyResources(obj, (obj as Control).Name);
            }

        }
    }
}
