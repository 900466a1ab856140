/*
 * Plain data holder for one text frame: its rich text, template text and replaced rich text, its x
 * and y positions, and an integer flags value.
 */
namespace TXManaged
{
    /// <summary>
    /// A structur to save a textframe.
    /// </summary>
    [ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int" ) ]
    public class SolroFen_TextFrame
    {
        public string m_sRichtext;
        public string m_sTemplateText;
        public string m_sReplacedRichtext;
        public int m_nXPosition;
        public int m_nYPosition;
        public int m_nFlags;
    }
}
