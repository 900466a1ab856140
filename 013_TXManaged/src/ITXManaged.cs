using System;

namespace TXManaged
{
    /// <summary>
    /// IF zur nativen Ausführung von Methoden in TXControl
    /// </summary>
    public interface ITXManaged
    {
        /// <summary>
        /// Liefert das Ergebnis resItem als rtf
        /// </summary>
        string RtfConcat(string sRtf1, string sRtf2, bool bServiceMode);
				
        /// <summary>
        /// Liefert einen Teilstring bezogen auf den reinen Text!!!
        /// </summary>
        string RtfMid(string sRtf, int nStart, int nCount);

        /// <summary>
        /// Converts the given RTF to ANSI RTF
        /// </summary>
        string RtfToAnsi(string sRtf, bool bServiceMode);

        /// <summary>
        /// Converts the given RTF to HTML
        /// </summary>
        string RtfToHtml(string sRtf);

        /// <summary>
        /// Converts the given HTML to RTF
        /// </summary>
        string HtmlToRtf(string sHtml);

        /// <summary>
        /// Local POOL Export
        /// </summary>
        bool TXExport(string sRtf, TXFormat format, String sFilePath, bool bServiceMode);
    }
 
}
