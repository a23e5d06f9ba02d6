/*
 * Small static string helpers: take the text after the last occurrence of a separator, and test
 * for a whole number.
 */
using System;
using System.Text.RegularExpressions;

namespace Calculation.Language
{
    public static class StringOperate
    {
        public static string GetName(string mString)
        {
            // LastIndexOf returns -1 when the separator is absent, so the whole string comes back;
            // C:\a\b.txt gives b.txt.
            int lastPoint = mString.LastIndexOf("\\", mString.Length - 1);
            return mString.Substring(lastPoint + 1);
        }

        public static string GetStringLastPoint(string mString)
        {
            int lastPoint = mString.LastIndexOf(".", mString.Length - 1);
            return mString.Substring(lastPoint + 1);
        }

        public static string GetStringLastLine(string mString)
        {
            int lastPoint = mString.LastIndexOf("-", mString.Length - 1);
            return mString.Substring(lastPoint + 1);
        }

        public static string GetName(string mString, string findString)
        {
            int lastPoint = mString.LastIndexOf(findString, mString.Length - 1);
            return mString.Substring(lastPoint + 1);
        }

        /// <summary>
        /// Matches an optional minus and digits after trimming: " -42 " is true, "+5" and "1.5" are
        /// false.
        /// </summary>
        public static bool IsNumber(string inString)
        {
            Regex regx = new Regex("^-?\\d+$");
            return regx.IsMatch(inString.Trim());
        }
    }
}
