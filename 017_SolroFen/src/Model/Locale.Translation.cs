using System.Collections.Generic;

namespace SolroFen.Model
{
    public partial class Locale
    {
        private static readonly Dictionary<string, string> s_Translations = new Dictionary<string, string>();

        /// <summary>
        /// The translation of a msgid; the msgid itself where no translation is loaded.
        /// </summary>
        public static string GetTranslation(string sMsgId)
        {
            string sText;
            lock (s_Translations)
            {
                if (sMsgId != null && s_Translations.TryGetValue(sMsgId, out sText))
                    return sText;
            }
            return sMsgId;
        }
    }
}
