// Stands in for the outside library KeyboardHook (Win32API's INI helpers). kernel32's profile
// calls do not exist under Mono, so the file is read and written here in managed code, in UTF-8
// like the program's own IniFiles; section and key names are matched without regard to case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace KeyboardHook
{
    public static class Win32API
    {
        public static string INIGetStringValue(string filePath, string section, string key, string defaultValue)
        {
            List<string> lines = Load(filePath);
            int start, end;
            FindSection(lines, section, out start, out end);
            for (int i = start + 1; start >= 0 && i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && Same(lines[i].Substring(0, eq), key))
                    return lines[i].Substring(eq + 1).Trim();
            }
            return defaultValue;
        }

        public static bool INIWriteValue(string filePath, string section, string key, string value)
        {
            List<string> lines = Load(filePath);
            int start, end;
            FindSection(lines, section, out start, out end);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
                end = lines.Count;
            }
            for (int i = start + 1; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && Same(lines[i].Substring(0, eq), key))
                {
                    lines[i] = lines[i].Substring(0, eq + 1) + value;
                    return Save(filePath, lines);
                }
            }
            lines.Insert(end, key + "=" + value);
            return Save(filePath, lines);
        }

        /// <summary>
        /// Replaces the whole section with the given items (lines separated by '\0'), as the
        /// profile-section write does.
        /// </summary>
        public static bool INIWriteItems(string filePath, string section, string items)
        {
            List<string> lines = Load(filePath);
            int start, end;
            FindSection(lines, section, out start, out end);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
                end = lines.Count;
            }
            lines.RemoveRange(start + 1, end - start - 1);
            lines.InsertRange(start + 1, items.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
            return Save(filePath, lines);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a.Trim(), b, StringComparison.OrdinalIgnoreCase);
        }

        private static List<string> Load(string filePath)
        {
            return File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath, Encoding.UTF8)) : new List<string>();
        }

        // start: the header line (-1 when missing); end: the next header or the end of file.
        private static void FindSection(List<string> lines, string section, out int start, out int end)
        {
            start = -1;
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (!line.StartsWith("[") || !line.EndsWith("]"))
                    continue;
                if (start >= 0)
                {
                    end = i;
                    return;
                }
                if (Same(line.Substring(1, line.Length - 2), section))
                    start = i;
            }
        }

        private static bool Save(string filePath, List<string> lines)
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllLines(filePath, lines.ToArray(), Encoding.UTF8);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
