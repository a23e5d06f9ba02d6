using System.Windows.Forms;

namespace Calculation.Language
{
    /// <summary>
    /// Reads and writes the [Setup] keys of Config\Language.ini under the startup folder, the file
    /// SLanguage reads the interface language from at start.
    /// </summary>
    public static class LanguageOperate
    {
        private static string _languagePath = Application.StartupPath + "\\Config\\Language.ini";

        /// <summary>Returns the stored value, or an empty string when the key is missing.</summary>
        public static string ReadDefaultLanguage(string key)
        {
            return new IniFiles(_languagePath).ReadString("Setup", key, "");
        }

        public static void WriteDefaultLanguage(string value, string key)
        {
            new IniFiles(_languagePath).WriteString("Setup", key, value);
        }
    }
}
