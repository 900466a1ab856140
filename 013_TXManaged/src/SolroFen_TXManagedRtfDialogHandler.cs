/*
 * Drives one modal RTF editor window (frmMain) for a SolroFen_TXManaged handler. A constructor
 * builds and configures the window, and Show opens it with the given content and returns what the
 * window reported on close. The window's events are routed back to the handler for attribute
 * selection, standard-font selection and text translation, while the close event stores the edited
 * content in _sContent. Translation goes through a static event shared by all frmMain instances,
 * so Show attaches this handler to it only for the duration of the dialog call.
 */
using System;
using System.Collections.Generic;
using TXTextControl;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.XPath;

namespace TXManaged
{
    /// <summary>
    /// Handles the interaction with the Rtf-Dialog.
    /// </summary>
    [ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type" ) ]
    internal class SolroFen_TXManagedRtfDialogHandler
    {
        /// <summary>
        /// The used form-object.
        /// </summary>

        private frmMain _pDialog;
        private SolroFen_TXManaged _pHandler;
        private string _sContent;

        /// <summary>
        /// Creates a SolroFen_TXManagedRtfDialogHandler-object.
        /// </summary>
        /// <param name="pHandler">The handler-object</param>
        public SolroFen_TXManagedRtfDialogHandler(SolroFen_TXManaged pHandler
            , string sTitle, string sCurrentCulture, bool bReadOnly, RTF_EDITOR_OPTIONS options,
            Dictionary<PRIVILEGENAME, PRIVILEGE> dictPrivileges, int nMaxLen)
        {
            // The three constructors share InitDialog and differ in what they apply afterwards.
            // This one applies editor options, icon and privileges; the second applies the
            // standard font and privileges; the third applies only the standard font.
            InitDialog(pHandler, sTitle, sCurrentCulture, bReadOnly, nMaxLen);
            _pDialog.SetOptions(options);
            _pDialog.TxSetIcon();
            _pDialog.SetPrivilegesFromPit(dictPrivileges);
        }

        public SolroFen_TXManagedRtfDialogHandler(SolroFen_TXManaged pHandler,
            string sTitle, string sCurrentCulture,
            bool bReadOnly, Font standardFont,
            Dictionary<PRIVILEGENAME, PRIVILEGE> dictPrivileges, int nMaxLen)
        {
            InitDialog(pHandler, sTitle, sCurrentCulture, bReadOnly, nMaxLen);
            _pDialog.SetStandardFont(standardFont);
            _pDialog.SetPrivilegesFromPit(dictPrivileges);
        }

        public SolroFen_TXManagedRtfDialogHandler(SolroFen_TXManaged pHandler,
            string sTitle, string sCurrentCulture,
            bool bReadOnly, Font standardFont, int nMaxLen)
        {
            InitDialog(pHandler, sTitle, sCurrentCulture, bReadOnly, nMaxLen);
            _pDialog.SetStandardFont(standardFont);
        }

        /// <summary>
        /// Shows the form-object in a modal-way. Because the form-object is a child of the handler, the 
        /// Rtf-content will be handovered forward. The childs have no access to the parents.
        /// </summary>
        public string Show(string sContent)
        {
            // InitDialog already subscribed this delegate. Removing it before adding leaves
            // exactly one subscription, because delegates to the same method on the same object
            // compare equal for removal.
            frmMain.EvtTranslateDialog -= new DelegateEvtTranslateDialog(_dialog_EvtTranslateDialog);
            frmMain.EvtTranslateDialog += new DelegateEvtTranslateDialog(_dialog_EvtTranslateDialog);
            try
            {
                _pDialog.TxShowDialog(sContent);
            }
            finally
            {
                // Detached in finally so that, even if the dialog throws, a later frmMain does not
                // keep calling into this handler for translations.
                frmMain.EvtTranslateDialog -= new DelegateEvtTranslateDialog(_dialog_EvtTranslateDialog);
            }
            // Holds the last content delivered by the close event, or null if none has arrived
            // yet.
            return _sContent;
        }

        public frmMain GetMainWnd()
        {
            return _pDialog;
        }

        public string GetContent()
        {
            return _sContent;
        }

        private void InitDialog(SolroFen_TXManaged pHandler, string sTitle, string sCurrentCulture, bool bReadOnly, int nMaxLen)
        {
            _pHandler = pHandler;

            _pDialog = new frmMain();
            _pDialog.EvtGetContentOnClose += new DelegateEvtGetContentOnClose(_dialog_EvtGetContentOnClose);
            _pDialog.EvtSelectAttributeDialog += new DelegateEvtSelectAttributeDialog(_dialog_EvtSelectAttributeDialog);
            _pDialog.EvtSelectStandardFontDialog += new DelegateEvtSelectStandardFontDialog(_dialog_EvtSelectStandardFontDialog);
            // The static translation event is attached before Translate and SetCulture run; Show
            // re-subscribes it and then detaches it.
            frmMain.EvtTranslateDialog += new DelegateEvtTranslateDialog(_dialog_EvtTranslateDialog);
            _pDialog.TxSetEnabled(bReadOnly);
            _pDialog.TxSetTitle(sTitle);
            _pDialog.TxSetMaxContentLen(nMaxLen);
            _pDialog.Translate();
            _pDialog.SetCulture(sCurrentCulture);
        }

        /// <summary>
        /// Returns the RtfEditorOptions.
        /// </summary>
        [ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Rtf" ) ]
        public RTF_EDITOR_OPTIONS GetRtfEditorOptions()
        {
            return _pDialog.GetRtfEditorOptions();
        }


        #region events

        internal void _dialog_EvtSelectAttributeDialog()
        {
            _pHandler.GetSelectAttributeDialog();
        }

        internal void _dialog_EvtGetContentOnClose(string content)
        {
            // Only stores the content; Show and GetContent return this value.
            _sContent = content;
        }

        internal void _dialog_EvtSelectStandardFontDialog(Dictionary<string, string> dictStandardFont)
        {
            _pHandler.GetStandardFontDialog(dictStandardFont);
        }

        internal string _dialog_EvtTranslateDialog(string sText)
        {
            return _pHandler.GetTextTranslation(sText);
        }
        #endregion

    }
}
