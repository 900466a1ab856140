/*
 * Presents one interface over either an on-screen TextControl or a ServerTextControl, so search,
 * selection and link code can run against both. Each constructor stores exactly one editor. Every
 * member forwards to the on-screen editor if it is set, and otherwise to the server editor. When
 * neither is present, which happens only if a null editor was passed in, the member throws
 * ArgumentNullException. Only the on-screen editor gets a link-click handler, which scrolls to the
 * clicked link's target.
 */
using System;
using System.Linq;
using TXTextControl;

namespace TXManaged
{
    class CustomTextControl
    {
        /// <summary>
        /// At most one of these two fields is non-null, and the constructor used decides which one.
        /// </summary>
        private TXTextControl.TextControl m_txTextControl = null;
        private TXTextControl.ServerTextControl m_txServerTextControl = null;

        public TXTextControl.DocumentTargetCollection DocumentTargets
        {
                get
                {
                    if (m_txTextControl != null)
                    {
                        return m_txTextControl.DocumentTargets;
                    }
                    else if (m_txServerTextControl != null)
                    {
                        return m_txServerTextControl.DocumentTargets;
                    }
                    else
                    {
                        // With neither editor set, every accessor throws rather than returning
                        // null.
                        throw new ArgumentNullException("TXTextControl", "No valid DocumentTargets");
                    }
                }
        }

        public TXTextControl.Selection Selection
        {
                get
                {
                    if (m_txTextControl != null)
                    {
                        return m_txTextControl.Selection;
                    }
                    else if (m_txServerTextControl != null)
                    {
                        return m_txServerTextControl.Selection;
                    }
                    else
                    {
                        throw new ArgumentNullException("TXTextControl", "No valid Selection");
                    }
                }
        }

        public TXTextControl.DocumentLinkCollection DocumentLinks
        {
                get
                {
                    if (m_txTextControl != null)
                    {
                        return m_txTextControl.DocumentLinks;
                    }
                    else if (m_txServerTextControl != null)
                    {
                        return m_txServerTextControl.DocumentLinks;
                    }
                    else
                    {
                        throw new ArgumentNullException("TXTextControl", "No valid DocumentLinks");
                    }
                }
        }

        /// <summary>
        /// This is the only member with a setter; assignments go to the same editor the getter
        /// reads from.
        /// </summary>
        public TXTextControl.InputPosition InputPosition
        {
                get
                {
                    if (m_txTextControl != null)
                    {
                        return m_txTextControl.InputPosition;
                    }
                    else if (m_txServerTextControl != null)
                    {
                        return m_txServerTextControl.InputPosition;
                    }
                    else
                    {
                        throw new ArgumentNullException("TXTextControl", "No valid InputPosition");
                    }
                }
        
                set
                {
                    if (m_txTextControl != null)
                    {
                        m_txTextControl.InputPosition = value;
                    }
                    else if (m_txServerTextControl != null)
                    {
                        m_txServerTextControl.InputPosition = value;
                    }
                    else
                    {
                        throw new ArgumentNullException("TXTextControl", "No valid InputPosition");
                    }
                }
        }

        public CustomTextControl(TXTextControl.TextControl TextControl)
        {
            m_txTextControl = TextControl;
            m_txTextControl.DocumentLinkClicked += new DocumentLinkEventHandler(tx_DocumentLinkClicked);
        }

        public CustomTextControl(TXTextControl.ServerTextControl ServerTextControl)
        {
            // No link-click handler is attached here, so clicking a link scrolls to its target
            // only for the on-screen editor.
            m_txServerTextControl = ServerTextControl;
        }

        public void Select(int nStart, int nLength)
        {
            if (m_txTextControl != null)
            {
                m_txTextControl.Select(nStart, nLength);
            }
            else if (m_txServerTextControl != null)
            {
                m_txServerTextControl.Select(nStart, nLength);
            }
            else
            {
                throw new ArgumentNullException("TXTextControl", "Error while selecting");
            }
        }

        /// <summary>
        /// Passes the text, start position and options unchanged and returns whatever the wrapped
        /// editor's Find returns.
        /// </summary>
        public int Find(string sText, int nStart, TXTextControl.FindOptions findOptions)
        {
            if(m_txTextControl != null)
            {
                return m_txTextControl.Find(sText, nStart, findOptions);
            }
            else if(m_txServerTextControl != null)
            {
                return m_txServerTextControl.Find(sText, nStart, findOptions);
            }
            else
            {
                throw new ArgumentNullException("TXTextControl", "Error while searching");
            }
        }

        /// <summary>
        /// Expects every clicked link's target to be a TextField; any other target type makes the
        /// cast on the next line throw. After scrolling, the selection length is set to zero so the
        /// target is not left highlighted.
        /// </summary>
        private void tx_DocumentLinkClicked(object sender, DocumentLinkEventArgs e)
        {
            TextField textField = (TextField)e.DocumentLink.DocumentTarget;
            textField.ScrollTo();
            // m_txTextControl is non-null here because only the on-screen constructor attaches
            // this handler.
            m_txTextControl.Selection.Length = 0;
        }
    }
}
