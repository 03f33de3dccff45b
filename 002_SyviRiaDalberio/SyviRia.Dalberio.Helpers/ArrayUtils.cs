using System;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Funcoes util para listas de valores separados.
    /// </summary>
    public class ArrayUtils
    {

        public static char[] TagSeparator = { ';' };

        /// <summary>
        /// Drops one trailing separator: "a;b;" with ";" gives "a;b". Only the last character is
        /// compared, so a separator longer than one character never matches.
        /// </summary>
        public static string RemoveLastSeparator(string item, string separator)
        {
            if (!string.IsNullOrEmpty(item) && item.Substring(item.Length - 1, 1).Equals(separator))
            {
                item = item.Substring(0, item.Length - 1);
            }
            return item;
        }

    }
}
