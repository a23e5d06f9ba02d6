/*
 * Reads and writes key=value pairs under [section] headers in a UTF-8 text file, reading the whole
 * file on every call and rewriting all of it on every write. Section and key names are trimmed and
 * matched without regard to case. The integer and bool helpers store their values as text through
 * the same two string methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelreDor
{
    /// <summary>
    /// INI file access in managed code (kernel32's profile calls do not exist under Mono).
    /// The file is created when a value is written to a missing file.
    /// </summary>
    public class IniFiles
    {
        public string FileName;

        public IniFiles(string fileName)
        {
            FileName = fileName;
        }

        public string ReadString(string section, string ident, string defaultValue)
        {
            // A missing file reads as the default for every key.
            if (!File.Exists(FileName))
                return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Each header switches the flag, so keys in a later header of the same name are
                // also searched and the first match wins; " Baud = 9600 " under [Port] reads back
                // as "9600".
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    if (string.Equals(line.Substring(0, eq).Trim(), ident, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return defaultValue;
        }

        public void WriteString(string section, string ident, string value)
        {
            List<string> lines = File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName, Encoding.UTF8)) : new List<string>();
            // sectionAt marks the matched header; insertAt moves to the section's last key line,
            // so a new key goes after the existing keys and before blank lines that follow them.
            int sectionAt = -1, insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Scanning stops at the next header after the match, so only the first section
                    // of that name is changed.
                    if (sectionAt >= 0) break;
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                        insertAt = sectionAt = i;
                }
                else if (sectionAt >= 0 && line.Contains("="))
                {
                    if (string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), ident, StringComparison.OrdinalIgnoreCase))
                    {
                        // An existing key is replaced in place, spelled as the caller passed it,
                        // and any spacing around "=" is dropped.
                        lines[i] = ident + "=" + value;
                        File.WriteAllLines(FileName, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                    insertAt = i;
                }
            }
            // A section not found is appended at the end of the file, and the key follows it
            // directly.
            if (sectionAt < 0)
            {
                lines.Add("[" + section + "]");
                insertAt = lines.Count - 1;
            }
            lines.Insert(insertAt + 1, ident + "=" + value);
            // The folder is created only on this insert path; the replace path returns earlier,
            // since its file already exists.
            string dir = Path.GetDirectoryName(Path.GetFullPath(FileName));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(FileName, lines.ToArray(), Encoding.UTF8);
        }

        public int ReadInteger(string section, string ident, int defaultValue)
        {
            int value;
            // The default goes in as text, so a missing key parses back to it; non-numeric text
            // also gives the default.
            return int.TryParse(ReadString(section, ident, defaultValue.ToString()), out value) ? value : defaultValue;
        }

        public void WriteInteger(string section, string ident, int value)
        {
            WriteString(section, ident, value.ToString());
        }

        public bool ReadBool(string section, string ident, bool defaultValue)
        {
            // Any non-zero integer reads as true, so "2" is true, while text such as "true" is not
            // an integer and gives the default.
            return ReadInteger(section, ident, Convert.ToInt32(defaultValue)) != 0;
        }

        public void WriteBool(string section, string ident, bool value)
        {
            WriteInteger(section, ident, Convert.ToInt32(value));
        }
    }
}
