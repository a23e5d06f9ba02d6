/*
 * Converts between strings and UTF-8 bytes, and splits text into tokens.
 */
using System;
using System.Text;

namespace SP.Utilities
{
    public static class CDataChange
    {
        public static byte[] GetBytes(String str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }
        public static String GetString(byte[] bytes){
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(bytes);
        }
        public static String[] GetStringArray(String str)
        {
            // Empty pieces are dropped, so "A(1,2)\r\n" yields "A", "1" and "2".
            char[] delimiterChars = { '(', ')', ':', ',', '\r','\n' };
            return str.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
