namespace TXManaged
{
    /// <summary>
    /// Represent a RTF placeholder.
    /// </summary>   
    public struct ManagedRtfPlaceholder
    {   
        /// <summary>
        /// Gets or sets Full text of placeholder.
        /// </summary>
        /// <value>Full text of placeholder.</value>
        public string sCompleteText;
        /// <summary>
        /// Gets or sets Placeholder text without any formatting tags.
        /// </summary>
        /// <value>Placeholder text without any formatting tags.</value>
        public string sTextWithoutPlaceholder;
        /// <summary>
        /// Gets or sets Position in <see cref="sCompleteText"/> where the placeholder starts.
        /// </summary>
        /// <value>Position where the placeholder starts.</value>
        public int nPosition;        
    };
}
