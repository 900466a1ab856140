using System;

namespace SolroFen.Model
{
    public partial class Locale
    {
        private Locale()
        {
        }

        /// <summary>
        /// Translation helper method.
        /// </summary>
        /// <param name="sFormat">The msgid format string.</param>
        /// <param name="args">List of arguments.</param>
        /// <returns> The formatted string. </returns>
        public static string Format(string sFormat, params string[] args)
        {
            // Translate main input string
            sFormat = GetTranslation(sFormat);

            // Format and return as String
            return string.Format(sFormat, args);
        }
    }
}
