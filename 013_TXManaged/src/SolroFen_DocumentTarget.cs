/*
 * Wraps a TX Text Control DocumentTarget together with its name, start and end positions, a
 * customized length and an initialization flag, all held as plain read-write state.
 */
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// A structur to save a DocumentTarget.
    /// </summary>
    public class SolroFen_DocumentTarget
    {
        /// <summary>
        /// Creates the wrapped DocumentTarget under the same name and starts uninitialized; the
        /// positions and CustomizedLength stay zero until set.
        /// </summary>
        public SolroFen_DocumentTarget(string sTargetName)
        {
            TxDocumentTarget = new DocumentTarget(sTargetName);
            m_sName = sTargetName;
            m_bIsInitialized = false;
        }

        bool m_bIsInitialized;
        string m_sName;
        int m_nEndPosition;
        int m_nStartPosition;
        int m_nCustomizedLength;

        DocumentTarget m_documentTaget;

        public DocumentTarget TxDocumentTarget
        {
            get { return m_documentTaget; }
            set { m_documentTaget = value; }
        }

        public int EndPosition
        {
            get { return m_nEndPosition; }
            set { m_nEndPosition = value; }
        }

        public int StartPosition
        {
            get { return m_nStartPosition; }
            set { m_nStartPosition = value; }
        }

        public int CustomizedLength
        {
            get { return m_nCustomizedLength; }
            set { m_nCustomizedLength = value; }
        }

        /// <summary>
        /// The target name must be defined in the UserInterface not in the template.
        /// </summary>
        public string Name
        {
            get { return m_sName; }
            // Setting Name changes only this field; the wrapped DocumentTarget keeps the name
            // given to the constructor.
            set { m_sName = value; }
        }
     
        public bool IsInitialized
        {
            get { return m_bIsInitialized; }
            set { m_bIsInitialized = value; }
        }
    }
}
