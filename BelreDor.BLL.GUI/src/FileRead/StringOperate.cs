/*
 * String helpers that return the text after the last occurrence of a separator, plus a signed
 * integer check. When the separator is absent, LastIndexOf returns -1 and Substring(0) returns the
 * whole string.
 */
using System;
using System.Text.RegularExpressions;


namespace BelreDor.BLL.GUI.FileRead
{
    public static class StringOperate
    {
        public static string GetName(string mString)
        {
            int lastIndex = mString.LastIndexOf("\\", mString.Length - 1);
            return mString.Substring(lastIndex + 1);
        }

        public static string GetStringLastPoint(string mString)
        {
            int lastIndex = mString.LastIndexOf(".", mString.Length - 1);
            return mString.Substring(lastIndex + 1);
        }

        public static string GetStringLastLine(string mString)
        {
            int lastIndex = mString.LastIndexOf("-", mString.Length - 1);
            return mString.Substring(lastIndex + 1);
        }

        public static string GetName(string mString, string findString)
        {
            // Skips only one character past the match start, so a longer separator leaves part of
            // itself: "a::b" with "::" gives ":b".
            int lastIndex = mString.LastIndexOf(findString, mString.Length - 1);
            return mString.Substring(lastIndex + 1);
        }

        public static bool IsNumber(string inString)
        {
            // After trimming, "12" and " -7 " match; "+3", "1.5" and "" do not.
            Regex re = new Regex(@"^-?\d+$");
            return re.IsMatch(inString.Trim());
        }

    }
}
