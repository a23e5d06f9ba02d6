/*
 * Reads and writes a language code kept under the Setup section of Config\Language.ini in the
 * startup folder, and uses it to choose XML resource files under the Language folder. When the
 * requested key cannot be read, ReadDefaultLanguage copies an embedded INI resource over the file
 * on disk and reads again. GetNames walks a control tree and reads a name-to-text table once, from
 * Language_{lang}.xml for the control's type name. It then assigns Text to child controls, menu
 * and toolbar items, and ListView columns whose lowercased names or tags appear in the table.
 * GetLanguageList reads the item texts listed for the current language in LanguageList.xml.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

    
namespace BelreDor.BLL.GUI.FileRead
{
	/// <summary>
	/// Get default language by using inifile.
	/// </summary>
	public class LanguageOperate
	{ 
		//語言的默認路徑
        static string LanguageDefaultPath = Application.StartupPath + "\\Config\\Language.ini";
		/// <summary>
		/// Read DefaultLanguage by node.
		/// </summary>
		public static string ReadDefaultLanguage(string node)
		{
			string str = "EN";
			Stream streamRead = null;
			StreamWriter streamWiter = null;
			StreamReader streamReader = null;
			try
			{
				IniFiles inifile = new IniFiles(LanguageDefaultPath);
				str = inifile.ReadString("Setup",node, "error");
				// "error" is the default passed to ReadString and is treated as "key missing"; the
				// embedded INI then replaces the whole file on disk.
				if(str == "error")
				{
					Assembly currentAssembly = Assembly.GetExecutingAssembly();
					streamRead = currentAssembly.GetManifestResourceStream("BelreDor.Language.Language.ini");
					// StreamWriter creates or overwrites the file; if the Config folder does not
					// exist, the IO exception is not caught here and reaches the caller.
					streamWiter = new StreamWriter(LanguageDefaultPath);
					// GetManifestResourceStream returns null when no resource has that name, and
					// the StreamReader constructor then throws ArgumentNullException.
					streamReader = new StreamReader(streamRead);
					streamWiter.Write(streamReader.ReadToEnd());
					streamWiter.Flush();
					// The value read here is returned as is, so a file that still lacks the key
					// gives the caller the string "error".
					str = inifile.ReadString("Setup","Language","error");
					streamRead.Close();
					streamWiter.Close();
					streamReader.Close();
				}
			}
			catch(System.FormatException e)
			{
				// Only FormatException is wrapped; IO, security and argument exceptions propagate
				// unchanged.
				throw new ApplicationException(e.ToString());
			}
			finally
			{	
				// The finally block closes whatever was opened even if the copy fails midway;
				// closing an already closed stream or writer again is harmless.
				if(streamRead != null)  streamRead.Close();
				if(streamWiter != null) streamWiter.Close();
				if(streamReader != null) streamReader.Close();
			}
			return str;
		}

		/// <summary>
		/// Write DefaultLanguage by lang.
		/// </summary>
		/// <param name="lang">current language.</param>
		public static void WriteDefaultLanguage(string lang,string node)
		{
			try
			{
				// Writes into the same Setup section that ReadDefaultLanguage reads, under the key
				// given by node; note that lang comes first in the parameter list.
				IniFiles inifile = new IniFiles(LanguageDefaultPath);
				inifile.WriteString("Setup",node,lang);
			}
			catch(System.FormatException e)
			{
				throw new ApplicationException(e.ToString());
			}
		}

		/// <summary>
		/// Get LanguageList.
		/// </summary>
		public static IList GetLanguageList()
		{
			string language = ReadDefaultLanguage("Language");
			IList list = new ArrayList();
			string LanguageListPath = System.Windows.Forms.Application.StartupPath + "//Language//LanguageList.xml";
			XmlDocument doc = new XmlDocument();
			doc.Load(LanguageListPath);
			XmlNode rootNode=doc.DocumentElement;
			// For language "CHS" the query is "Area[Language='CHS']/List/Item", which takes each
			// Item under the List of the Area whose Language child equals CHS; no matching Area
			// gives an empty list.
			XmlNodeList areaList = rootNode.SelectNodes("Area[Language='" + language + "']/List/Item");
			foreach(XmlNode item in areaList) 
			{
				list.Add(item.InnerText);
			}
			return list;
		}

		/// <summary>
		/// Get the resource of user control from Language_{lang}.xml
		/// </summary>
		/// <param name="frmName">the name of user control </param>
		/// <param name="lang">current language </param>
		private static Hashtable ReadResource(String frmName,String lang)
		{
			// 该Table用于存放控件的Name及其Text属性值
			Hashtable table = new Hashtable();
			// Only these four codes have resource files; any other code, such as "JA" written by
			// SLanguage, yields an empty table, so GetNames changes no text.
			if (!(lang =="EN" || lang =="CHS" || lang =="CHT" ||lang =="BE"))
			{
				return table;
			}

			string LanguageCodePath = System.Windows.Forms.Application.StartupPath + "//Language//Language_" + lang + ".xml";
			XmlDocument doc = new XmlDocument();
			doc.Load(LanguageCodePath);		
			XmlNode rootNode=doc.DocumentElement;
			// Selects the Control entries under the UserControl element whose Name child equals
			// the type name, e.g. UserControl[Name='FrmMain']/Controls/Control.
			XmlNodeList formList=rootNode.SelectNodes("UserControl[Name='" + frmName + "']/Controls/Control");
			foreach (XmlNode xnItem in formList)
			{			
				try
				{
					XmlNode nameNode = xnItem.SelectSingleNode("@name");
                    XmlNode textNode = xnItem.SelectSingleNode("@text");
					if (nameNode != null)
					{
                        // Keys are lowercased here and in every lookup, so matching against
                        // control names ignores case. A repeated name makes Hashtable.Add throw
                        // ArgumentException, and an entry with a name but no text attribute throws
                        // NullReferenceException. Neither is a FormatException, so both leave the
                        // method.
                        table.Add(nameNode.InnerText.ToLower(), textNode.InnerText);
					}
				}
				catch(System.FormatException ex)
				{
					System.Console.WriteLine(ex.ToString());
				}
			}
			return table;
		}
		/// <summary>
		/// Apply the resource texts to the given control and its children
		/// </summary>
		/// <param name="control">the control to translate </param>
		/// <param name="table">the resource texts, read from file when null </param>
		public static void GetNames(Control control,Hashtable table)
		{
            // 获取窗体所有控件的Name及Text
            if (table == null)
            {
                // Built only on the first call; recursive calls pass the same table down so the
                // file is read once per window. The key is the type name after its last dot, e.g.
                // "BelreDor.UI.FrmMain" gives "FrmMain".
                table = ReadResource(StringOperate.GetStringLastPoint(control.GetType().ToString()), LanguageOperate.ReadDefaultLanguage("Language"));
            }



            try
            {
                // The type test is exact, so only a ContextMenuStrip passed in directly has its
                // items translated, and only items that are exactly ToolStripMenuItem.
                if (control.GetType() == typeof(ContextMenuStrip))
                {
                    ContextMenuStrip mstrip = control as ContextMenuStrip;
                    foreach (ToolStripItem item in mstrip.Items)
                    {
                        if (item.GetType() == typeof(ToolStripMenuItem))
                        {
                            GetSubControls((ToolStripMenuItem)item, table);
                        }
                    }
                }
                // Visits direct children only; deeper levels are reached through the recursive
                // call below, using the same table.
                foreach (Control cc in control.Controls)
                {
                    //如果是MenuStrip,特别处理
                    Type cType = cc.GetType();
                    if (cType == typeof(MenuStrip))
                    {
                        MenuStrip mstrip = cc as MenuStrip;
                        foreach (ToolStripItem item in mstrip.Items)
                        {
                            if (item.GetType() == typeof(ToolStripMenuItem))
                            {
                                GetSubControls((ToolStripMenuItem)item, table);
                            }
                        }
                    }
                    //否则，如果是ToolStrip,特别处理
                    else if (typeof(ToolStrip).IsInstanceOfType(cc))
                    {
                        ToolStrip strip = cc as ToolStrip;
                        foreach (ToolStripItem item in strip.Items)
                        {
                            GetSubControls(item, table);
                        }
                    }//否则，如果是ListView,特别处理
                    else if (cType == typeof(ListView) || cType.Name == "ListViewEx")
                    {
                        if (cc.ContextMenuStrip != null)
                        {
                            ContextMenuStrip mstrip = cc.ContextMenuStrip;
                            foreach (ToolStripItem tsiChild in mstrip.Items)
                            {
                                if (tsiChild.GetType() == typeof(ToolStripMenuItem))
                                {
                                    GetSubControls((ToolStripMenuItem)tsiChild, table);
                                }
                            }
                        }
                        ListView lv = cc as ListView;
                        foreach (ColumnHeader col in lv.Columns)
                        {
                            GetSubControls(col, table);
                        }
                    }
                    //递归得到其他有子控件的控件
                    else if (cc.Controls.Count > 0)
                    {
                        GetNames(cc, table);
                    }
                    // A child's own text is set after its descendants, and this runs for every
                    // child, whichever branch it took.
                    if (table.Contains(cc.Name.ToLower()))
                    {
                        cc.Text = (string)table[cc.Name.ToLower()];
                    }
                }
            }
			catch(System.FormatException e)
			{
				System.Console.WriteLine(e.ToString());
			}
		}

        /// <summary>
        /// Translates drop-down items depth first, so children come before their parent; separators
        /// and other non-menu items in the drop-down are skipped.
        /// </summary>
        private static void GetSubControls(ToolStripMenuItem tsi, Hashtable table)
        {
            if (tsi.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem tsiChild in tsi.DropDownItems)
                {
                    if (tsiChild.GetType() == typeof(ToolStripMenuItem))
                    {
                        GetSubControls((ToolStripMenuItem)tsiChild, table);
                    }
                }
            }
            // The cast selects the ToolStripItem overload; without it this method would call
            // itself forever.
            GetSubControls((ToolStripItem)tsi, table);
        }
        private static void GetSubControls(ToolStripItem item, Hashtable table)
        {
            if (table.Contains(item.Name.ToLower()))
            {
                item.Text = (string)table[item.Name.ToLower()];
                // The same translated string becomes the tooltip, replacing any tooltip set
                // elsewhere.
                item.ToolTipText = (string)table[item.Name.ToLower()];
            }
        }
        /// <summary>
        /// Columns are keyed by Tag, not Name; a column with no Tag keeps its text.
        /// </summary>
        private static void GetSubControls(ColumnHeader col, Hashtable table)
        {
            if (col.Tag != null && table.Contains(col.Tag.ToString().ToLower()))
            {
                col.Text = (string)table[col.Tag.ToString().ToLower()];
            }
        }
	}
}
