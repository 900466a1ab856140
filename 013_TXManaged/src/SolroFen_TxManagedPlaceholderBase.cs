using System.Collections.Generic;

namespace TXManaged
{
    /// <summary>
    /// What every placeholder of a template has: its text, the value the host gives it, the document target
    /// that marks it in the parsed text, the markers it was found with and, for a list, its sub placeholders
    /// (SubPlaceholders of them for each data set, one data set after the other).
    /// </summary>
    public class SolroFen_TxManagedPlaceholderBase
    {
        string m_sText;
        string m_sValue;
        string m_sStartPlaceholder;
        string m_sEndPlaceholder;
        int m_nSubPlaceholders;
        SolroFen_DocumentTarget m_documentTarget;
        List<SolroFen_TxManagedPlaceholderBase> m_listSubPlaceHolderBase;

        /// <summary>
        /// The complete text of the placeholder with its markers.
        /// </summary>
        public string Text
        {
            get { return m_sText; }
            set { m_sText = value; }
        }

        /// <summary>
        /// The value that replaces the placeholder (plain text or rtf).
        /// </summary>
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        public string StartPlaceholder
        {
            get { return m_sStartPlaceholder; }
            set { m_sStartPlaceholder = value; }
        }

        public string EndPlaceholder
        {
            get { return m_sEndPlaceholder; }
            set { m_sEndPlaceholder = value; }
        }

        public SolroFen_DocumentTarget DocumentTarget
        {
            get { return m_documentTarget; }
            set { m_documentTarget = value; }
        }

        /// <summary>
        /// The sub placeholders of a list: SubPlaceholders of them for each data set.
        /// </summary>
        public List<SolroFen_TxManagedPlaceholderBase> SubPlaceHolderBaseList
        {
            get { return m_listSubPlaceHolderBase; }
            set { m_listSubPlaceHolderBase = value; }
        }

        /// <summary>
        /// The number of sub placeholders in one data set of a list.
        /// </summary>
        public int SubPlaceholders
        {
            get { return m_nSubPlaceholders; }
            set { m_nSubPlaceholders = value; }
        }
    }
}
