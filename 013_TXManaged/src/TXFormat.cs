namespace TXManaged
{
    /// <summary>
    /// Allowed document formats
    /// </summary>
    public enum TXFormat
    {
        /// <summary>
        /// Plain text (.txt)
        /// </summary>
        eTxt = 0,
        /// <summary>
        /// Microsoft Word format (.doc)
        /// </summary>
        eDoc,
        /// <summary>
        /// Microsoft Word XML format (.docx)
        /// </summary>
        eDocx,
        /// <summary>
        /// Adobe PDF format (.pdf)
        /// </summary>
        ePdf,
        /// <summary>
        /// HyperText Markup Language format (.html)
        /// </summary>
        eHtml  
    }
}
