namespace SolroFen.Model
{
    public partial class Locale
    {
        /// <summary>
        /// The translation of a msgid: no translations are loaded, so the msgid itself.
        /// </summary>
        public static string GetTranslation(string sMsgId)
        {
            return sMsgId;
        }
    }
}
