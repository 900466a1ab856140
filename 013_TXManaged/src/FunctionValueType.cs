namespace TXManaged
{
    /// <summary>
    ///  Defines the type of the function value.
    /// </summary>
    public enum FunctionValueType
    {
        /// <summary>
        /// The function does not return a value.
        /// </summary>
        eManaged_None,
        /// <summary>
        /// The function returns its value the same way for plain text and RTF mode.
        /// </summary>
        eManaged_StandardFunction,
        /// <summary>
        /// The function returns an RTF string when used in RTF mode and an 
        /// unformatted string if used in plain text mode.
        /// </summary>
        eManaged_RichTextFunction,
        /// <summary>
        /// The function returns an unformatted string.
        /// </summary>
        eManaged_PlainTextFunction
    }
}
