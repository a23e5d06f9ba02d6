using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Calculation.Language
{
    /// <summary>
    /// INI file access in managed code (kernel32's profile calls do not exist under Mono). Section
    /// and key names match without regard to case; writing to a missing file creates it.
    /// </summary>
    public class IniFiles
    {
        private string _fileName;

        public IniFiles(string fileName)
        {
            _fileName = fileName;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int at = Find(lines, section, key);
            return at < 0 ? defaultValue : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int at = Find(lines, section, key);
            if (at >= 0)
                lines[at] = key + "=" + value;
            else
            {
                // A new key goes right under its section header; a missing section is appended.
                int head = lines.FindIndex(l => IsSection(l, section));
                if (head < 0) { lines.Add("[" + section + "]"); head = lines.Count - 1; }
                lines.Insert(head + 1, key + "=" + value);
            }
            File.WriteAllLines(_fileName, lines.ToArray(), Encoding.UTF8);
        }

        private List<string> ReadLines()
        {
            return File.Exists(_fileName) ? new List<string>(File.ReadAllLines(_fileName, Encoding.UTF8)) : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Index of the key's line inside the section, or -1.</summary>
        private static int Find(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                    inSection = IsSection(line, section);
                else if (inSection && line.IndexOf('=') > 0
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
