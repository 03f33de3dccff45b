/*
 * String helpers that strip characters outside an allowed ASCII set and escape single quotes.
 */
using System.Text.RegularExpressions;
using System.Text;

namespace SyviRia.Dalberio.Helpers
{
    public static class StringUtils
    {

        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // ASCII only: "São-1" becomes "So1".
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static string RemoveAllSpecialChars(this string str)
        {
            // Also keeps underscores and dots: "a-b_c.d" becomes "ab_c.d".
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
        }

        public static string ReplaceSingleQuoteEscape(this string text)
        {
            // "it's" becomes it\'s; null input returns null.
            return text?.Replace("'", "\\'");
        }

    }
}
