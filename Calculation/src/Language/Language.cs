/*
 * Manages the user-interface language. The choice is kept in a static field shared by all
 * instances and read once from an INI file under the startup folder. It is applied as the current
 * thread's UI culture by turning the enum value into a culture identifier. When the INI has no
 * Language entry, an embedded default file is copied to that path and read again. SetCurLanuage
 * only stores and persists the choice, so ChangeCtrlLanguage must be called afterwards to apply
 * it. ApplyResource walks a control tree and reapplies localized resources from the designer
 * resource file of the control's type.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;

namespace Calculation.Language
{
    public class SLanguage
    {
        /// <summary>
        /// Starts as NO so the first constructed instance reads the stored language; later
        /// instances reuse the static value.
        /// </summary>
        static LanguageType _lang = LanguageType.NO;

        /// <summary>
        /// Built from the startup folder, so the file is found at Config\Language.ini below the
        /// executable whatever the current directory is.
        /// </summary>
        private static string _languagePath = Application.StartupPath + "\\Config\\Language.ini";

        public SLanguage()
        {
            if (_lang == LanguageType.NO)
            {
                _lang = ReadLanguage();
            }
            try
            {
                // The enum value is used as a culture identifier; for example CHS gives 0x0804,
                // the Simplified Chinese (China) identifier. A value that is not a valid
                // identifier, such as NO, makes the constructor throw, which is swallowed and
                // leaves the culture as it was. Only the current thread is affected.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((Int32)_lang);
            }
            catch
            { }
        }

        public LanguageType GetCurLanuage()
        {
            return _lang;
        }

        /// <summary>
        /// Stores and persists the choice but does not change the culture; call ChangeCtrlLanguage
        /// afterwards to apply it.
        /// </summary>
        public void SetCurLanuage(LanguageType lang)
        {
            _lang = lang;
            WriteLanguage(lang);
        }

        public void ChangeCtrlLanguage()
        {
            try
            {
                // Same step as the constructor, using whatever SetCurLanuage last stored.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((Int32)_lang);
            }
            catch { }
        }

        /// <summary>
        /// Returns the enum member named by Setup/Language in the INI file. The "error" default
        /// marks a missing entry; then the embedded resource is written over the file and the key
        /// is read again. Enum.Parse is case-sensitive here and throws ArgumentException if the
        /// final text is not a member name, including when the entry is still missing.
        /// </summary>
        private LanguageType ReadLanguage()
        {
            string getLang = "EN";
            Stream inFile = null;
            StreamWriter outFile = null;
            StreamReader strSR = null;
            try
            {
                IniFiles ini = new IniFiles(_languagePath);
                getLang = ini.ReadString("Setup", "Language", "error");
                if (getLang == "error")
                {
                    Assembly _assembly = Assembly.GetExecutingAssembly();
                    inFile = _assembly.GetManifestResourceStream("ShowBox.UI.Language.Language.ini");

                    if (inFile != null)
                    {
                        // StreamWriter creates or overwrites the file; the Config folder must
                        // already exist or this throws.
                        outFile = new StreamWriter(_languagePath);
                        strSR = new StreamReader(inFile);

                        // The file is only rewritten when the embedded resource was found.
                        outFile.Write(strSR.ReadToEnd());
                        // Flushed so the copied content is on disk before the key is read again.
                        outFile.Flush();

                        getLang = ini.ReadString("Setup", "Language", "error");
                        inFile.Close();
                        outFile.Close();
                        strSR.Close();
                    }
                }
            }
            catch (FormatException formatEx)
            {
                // Only FormatException is rewrapped; other failures, such as I/O errors, propagate
                // unchanged, and the finally block closes any stream still open on every path.
                throw new ApplicationException(formatEx.ToString());
            }
            finally
            {
                if (inFile != null)
                {
                    inFile.Close();
                }
                if (outFile != null)
                {
                    outFile.Close();
                }
                if (strSR != null)
                {
                    strSR.Close();
                }
            }
            return (LanguageType)System.Enum.Parse(typeof(LanguageType), getLang);
        }

        /// <summary>
        /// Writes the enum member name, for example "CHS", to Setup/Language, the same text
        /// ReadLanguage parses back.
        /// </summary>
        private void WriteLanguage(LanguageType lang)
        {
            try
            {
                IniFiles ini = new IniFiles(_languagePath);
                ini.WriteString("Setup", "Language", lang.ToString());
            }
            catch (FormatException formatEx)
            {
                throw new ApplicationException(formatEx.ToString());
            }
        }

        /// <summary>
        /// Reapplies localized text and layout from the resource file of ctrl's own type. Direct
        /// children come first: menu and tool strip items by item name, other controls by control
        /// name. Then the contents of GroupBox, Panel and its subclasses, UserControl and both
        /// SplitContainer panels are recursed through ApplyResourceChildControl. The control itself
        /// is applied last under "$this", the designer's resource name for the root.
        /// </summary>
        private void ApplyResource(Control ctrl)
        {
            ComponentResourceManager resources = new ComponentResourceManager(ctrl.GetType());
            foreach (Control c in ctrl.Controls)
            {
                if (typeof(MenuStrip).IsInstanceOfType(c))
                {
                    MenuStrip mc = (c as MenuStrip);
                    foreach (ToolStripItem tsmi in mc.Items)
                    {
                        resources.ApplyResources(tsmi, tsmi.Name);
                        ApplyResourceChildControl(resources, tsmi);
                    }
                }
                else if (typeof(ToolStrip).IsInstanceOfType(c))
                {
                    ToolStrip ts = (c as ToolStrip);
                    foreach (ToolStripItem tsi in ts.Items)
                    {
                        resources.ApplyResources(tsi, tsi.Name);
                    }
                }
                else
                {
                    resources.ApplyResources(c, c.Name);
                }

                if (typeof(GroupBox).IsInstanceOfType(c))
                {
                    GroupBox gpb = (c as GroupBox);
                    foreach (object o in gpb.Controls)
                    {
                        Control ctl = (Control)o;
                        resources.ApplyResources(ctl, ctl.Name);
                        ApplyResourceChildControl(resources, ctl);
                    }
                }
                else if (typeof(Panel).IsInstanceOfType(c))
                {
                    Panel pnl = (c as Panel);
                    foreach (object o in pnl.Controls)
                    {
                        Control ctl = (Control)o;
                        resources.ApplyResources(ctl, ctl.Name);
                        ApplyResourceChildControl(resources, ctl);
                    }
                }
                else if (typeof(UserControl).IsInstanceOfType(c))
                {
                    UserControl uc = (c as UserControl);
                    foreach (object o in uc.Controls)
                    {
                        Control ctl = (Control)o;
                        resources.ApplyResources(ctl, ctl.Name);
                        ApplyResourceChildControl(resources, ctl);
                    }
                }
                else if (typeof(SplitContainer).IsInstanceOfType(c))
                {
                    // SplitContainer is checked separately because it is not a Panel; its two
                    // inner panels are reached through Panel1 and Panel2.
                    SplitContainer spc = (c as SplitContainer);
                    foreach (object o in spc.Panel1.Controls)
                    {
                        Control ctl = (Control)o;
                        resources.ApplyResources(ctl, ctl.Name);
                        ApplyResourceChildControl(resources, ctl);

                    }
                    foreach (object o in spc.Panel2.Controls)
                    {
                        Control ctl = (Control)o;
                        resources.ApplyResources(ctl, ctl.Name);
                        ApplyResourceChildControl(resources, ctl);

                    }
                }
            }
            resources.ApplyResources(ctrl, "$this");
        }

        /// <summary>
        /// Recurses into an item or control and applies resources by name, children before their
        /// parent. Drop-down items are visited only when their exact type is ToolStripMenuItem, so
        /// subclasses and separators are skipped. A ListView matches before the generic Control
        /// branch, so only its columns are updated here, and an object matching no branch is left
        /// unchanged.
        /// </summary>
        private void ApplyResourceChildControl(ComponentResourceManager res, object obj)
        {
            if (typeof(ToolStripMenuItem).IsInstanceOfType(obj))
            {
                ToolStripMenuItem tsmi = (obj as ToolStripMenuItem);
                if (tsmi.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem tsi in tsmi.DropDownItems)
                    {
                        if (tsi.GetType() == typeof(ToolStripMenuItem)) ApplyResourceChildControl(res, tsi);
                    }
                }
                res.ApplyResources(obj, tsmi.Name);
            }
            else if (typeof(ListView).IsInstanceOfType(obj))
            {
                ListView lv = (obj as ListView);

                foreach (ColumnHeader ch in lv.Columns)
                {
                    // Columns are looked up by their Tag, which matches their resource name; a
                    // column with no Tag keeps its text.
                    if (ch.Tag != null)
                        res.ApplyResources(ch, ch.Tag.ToString());
                }
            }
            else if (typeof(Control).IsInstanceOfType(obj))
            {
                Control ct = (obj as Control);
                if (ct.Controls.Count > 0)
                {
                    foreach (Control c in ct.Controls)
                    {
                        ApplyResourceChildControl(res, c);
                    }
                }
                res.ApplyResources(obj, ct.Name);
            }
        }

        public enum LanguageType
        {
            /// <summary>
            /// Marks the language as not yet read; it is not a culture identifier.
            /// </summary>
            NO = 99999,
            /// <summary>
            /// 英语
            /// </summary>
            EN = 0x0009,
            /// <summary>
            /// 简体中文
            /// </summary>
            CHS = 0x0804,
            /// <summary>
            /// 繁體中文
            /// </summary>
            CHT = 0x7C04,
            BE = 0x0019
        }
    }
}
