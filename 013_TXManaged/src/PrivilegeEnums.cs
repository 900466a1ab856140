namespace TXManaged
{
    public enum RTFTEMPLATETYPE
    {
        eList,
        ePlaceholder,
        eString
    }

    /// <summary>
    /// Privilege information about print and save.
    /// </summary>
    public enum PRIVILEGE
    {
        /// <summary>
        /// Saving/Printing is fully allowed for all parties.
        /// </summary>
        eAllowed,
        /// <summary>
        /// Saving/Printing is not possible, when used as a plug-in.
        /// </summary>
        eOnlyFromClassform,
        /// <summary>
        /// Saving/Printing is disabled for all layers.
        /// </summary>
        eLocked
    };

    /// <summary>
    /// Privilege information MemberName
    /// </summary>
    public enum PRIVILEGENAME
    {
        SAVE_RTF,
        PRINT_RTF
    }


}
