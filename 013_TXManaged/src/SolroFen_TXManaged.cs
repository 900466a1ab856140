using System;
using System.Collections.Generic;
using System.Drawing;

namespace TXManaged
{
    /// <summary>
    /// The facade the native front end calls: the rtf utilities (in service mode over a ServerTextControl,
    /// else over the hidden form with a TextControl), the placeholder template engine and the rtf editor
    /// dialog. The front end answers the dialog's requests through the events.
    /// </summary>
    public class SolroFen_TXManaged : ITXManaged, IDisposable
    {
        private SolroFen_TXManagedRtfDocumentNI _rtfDocumentNI;
        private SolroFen_TXManagedRtfDialogHandler _dialogHandler;

        /// <summary>
        /// The editor asks the front end for its attribute dialog.
        /// </summary>
        public event TXShowSelectAttributeDialog EvtSelectAttributeDialog;

        /// <summary>
        /// The options dialog asks the front end for the standard font.
        /// </summary>
        public event DelegateEvtSelectStandardFontDialog EvtSelectStandardFontDialog;

        /// <summary>
        /// The editor asks the front end for the translation of a text.
        /// </summary>
        public event DelegateEvtTranslateDialog EvtTranslateDialog;

        /// <summary>
        /// The template engine: it keeps its state from parsing to filling a template.
        /// </summary>
        private SolroFen_TXManagedRtfDocumentNI RtfDocumentNI
        {
            get
            {
                if (_rtfDocumentNI == null)
                {
                    _rtfDocumentNI = new SolroFen_TXManagedRtfDocumentNI();
                }
                return _rtfDocumentNI;
            }
        }

        /// <summary>
        /// A utility works on a document of its own: over a ServerTextControl in service mode, else over the
        /// hidden form with a TextControl.
        /// </summary>
        private static SolroFen_TXManagedRtfDocumentNI ServiceDocument
        {
            get { return new SolroFen_TXManagedRtfDocumentNI(); }
        }

        private static SolroFen_TXManagedRtfDocument FormDocument
        {
            get { return new SolroFen_TXManagedRtfDocument(); }
        }

        #region rtf utilities

        public string RtfConcat(string sRtf1, string sRtf2, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.RtfConcat(sRtf1, sRtf2) : FormDocument.RtfConcat(sRtf1, sRtf2);
        }

        public string RtfMid(string sRtf, int nStart, int nCount)
        {
            return RtfMid(sRtf, nStart, nCount, false);
        }

        public string RtfMid(string sRtf, int nStart, int nCount, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.RtfMid(sRtf, nStart, nCount) : FormDocument.RtfMid(sRtf, nStart, nCount);
        }

        public string RtfToAnsi(string sRtf, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.RtfToAnsi(sRtf) : FormDocument.RtfToAnsi(sRtf);
        }

        public string RtfToHtml(string sRtf)
        {
            return RtfToHtml(sRtf, false);
        }

        public string RtfToHtml(string sRtf, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.RtfToHtml(sRtf) : FormDocument.RtfToHtml(sRtf);
        }

        public string HtmlToRtf(string sHtml)
        {
            return HtmlToRtf(sHtml, false);
        }

        public string HtmlToRtf(string sHtml, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.HtmlToRtf(sHtml) : FormDocument.HtmlToRtf(sHtml);
        }

        public bool TXExport(string sRtf, TXFormat format, string sFilePath, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.TXExport(sRtf, format, sFilePath) : FormDocument.TXExport(sRtf, format, sFilePath);
        }

        /// <summary>
        /// Numbers the chapters ("$$") and their sections ("$$.$") of the text.
        /// </summary>
        public string RtfReplaceNumbering(string sRtf, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.RtfReplaceNumbering(sRtf) : FormDocument.RtfReplaceNumbering(sRtf);
        }

        public List<ManagedRtfHyperLink> GetManagedRtfHyperLinks(string sRtfText, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.GetManagedRtfHyperLinks(sRtfText) : FormDocument.GetManagedRtfHyperLinks(sRtfText);
        }

        public string ReplaceRtfHyperLinks(string sRtfText, List<ManagedRtfHyperLink> managedLinkList, bool bServiceMode)
        {
            return bServiceMode ? ServiceDocument.ReplaceRtfHyperLinks(sRtfText, managedLinkList) : FormDocument.ReplaceRtfHyperLinks(sRtfText, managedLinkList);
        }

        #endregion

        #region template engine

        /// <summary>
        /// Marks the placeholders of the text (or of the part from nStartPosition to nEndPosition) and lists them.
        /// nFlags are those of CSolroFen_ManagedTextTemplate.Flags.
        /// </summary>
        public string Parse(string sSourceText, string sStartPlaceholder, string sEndPlaceholder, int nStartPosition, int nEndPosition,
            int nFlags, int nHeaderFooterIndex, ref List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList)
        {
            return RtfDocumentNI.Parse(sSourceText, sStartPlaceholder, sEndPlaceholder, nStartPosition, nEndPosition, nFlags, nHeaderFooterIndex, ref managedPlaceholderBaseList);
        }

        /// <summary>
        /// Replaces the parsed placeholders of the text by their values.
        /// </summary>
        public bool FillTemplateText(string sText, List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList, ref string sResult, int nHeaderFooterIndex)
        {
            return RtfDocumentNI.FillTemplateText(sText, managedPlaceholderBaseList, ref sResult, nHeaderFooterIndex);
        }

        public List<string> GetTextFrameIdentifiers(string sText, int nFlags)
        {
            return RtfDocumentNI.GetTextFrameIdentifiers(sText, nFlags);
        }

        public string GetTextFrameAsRichtext(string sText, int nFlags, int nStartPosition)
        {
            return RtfDocumentNI.GetTextFrameAsRichtext(sText, nFlags, nStartPosition);
        }

        public SolroFen_TextFrame GetTextFrame(string sText, int nFlags, int nStartPosition)
        {
            return RtfDocumentNI.GetTextFrame(sText, nFlags, nStartPosition);
        }

        public List<SolroFen_TextFrame> GetTextFramesAsList(string sText, int nFlags, int nHeaderFooterIndex)
        {
            return RtfDocumentNI.GetTextFramesAsList(sText, nFlags, nHeaderFooterIndex);
        }

        /// <summary>
        /// The index (from 1) of the first header or footer after the given index, 0 when there is none.
        /// </summary>
        public int GetHeaderFooterIndex(string sText, int nFlags, int nStartPosition)
        {
            return RtfDocumentNI.GetHeaderFooterIndex(sText, nFlags, nStartPosition);
        }

        /// <summary>
        /// Puts the replaced text of a text frame back into the frame of its template.
        /// </summary>
        public string GetReplacedTemplateText(SolroFen_TextFrame pitFrame, int nHeaderFooterIndex)
        {
            return RtfDocumentNI.GetReplacedTemplateText(pitFrame, nHeaderFooterIndex);
        }

        /// <summary>
        /// Loads a document (text or file) for the table of contents, the rich text and printing.
        /// </summary>
        public bool Load(string sInput, uint nFormat)
        {
            return RtfDocumentNI.Load(sInput, nFormat);
        }

        public bool CreateTableOfContents()
        {
            return RtfDocumentNI.CreateTableOfContents();
        }

        public string GetRichText()
        {
            return RtfDocumentNI.GetRichText();
        }

        public bool Print()
        {
            return RtfDocumentNI.Print();
        }

        public void Close()
        {
            RtfDocumentNI.Close();
        }

        #endregion

        #region rtf editor dialog

        /// <summary>
        /// Shows the rtf editor with the content and returns the content when it closes.
        /// </summary>
        public string ShowRtfDialog(string sContent, string sTitle, string sCurrentCulture, bool bReadOnly, RTF_EDITOR_OPTIONS options,
            Dictionary<PRIVILEGENAME, PRIVILEGE> dictPrivileges, int nMaxLen)
        {
            _dialogHandler = new SolroFen_TXManagedRtfDialogHandler(this, sTitle, sCurrentCulture, bReadOnly, options, dictPrivileges, nMaxLen);
            return _dialogHandler.Show(sContent);
        }

        public string ShowRtfDialog(string sContent, string sTitle, string sCurrentCulture, bool bReadOnly, Font standardFont,
            Dictionary<PRIVILEGENAME, PRIVILEGE> dictPrivileges, int nMaxLen)
        {
            _dialogHandler = new SolroFen_TXManagedRtfDialogHandler(this, sTitle, sCurrentCulture, bReadOnly, standardFont, dictPrivileges, nMaxLen);
            return _dialogHandler.Show(sContent);
        }

        public string ShowRtfDialog(string sContent, string sTitle, string sCurrentCulture, bool bReadOnly, Font standardFont, int nMaxLen)
        {
            _dialogHandler = new SolroFen_TXManagedRtfDialogHandler(this, sTitle, sCurrentCulture, bReadOnly, standardFont, nMaxLen);
            return _dialogHandler.Show(sContent);
        }

        /// <summary>
        /// The editor window of the dialog shown last (the front end inserts the chosen attribute through it).
        /// </summary>
        public frmMain GetMainWnd()
        {
            return _dialogHandler == null ? null : _dialogHandler.GetMainWnd();
        }

        /// <summary>
        /// The options of the dialog shown last.
        /// </summary>
        public RTF_EDITOR_OPTIONS GetRtfEditorOptions()
        {
            return _dialogHandler == null ? new RTF_EDITOR_OPTIONS() : _dialogHandler.GetRtfEditorOptions();
        }

        internal void GetSelectAttributeDialog()
        {
            if (EvtSelectAttributeDialog != null)
            {
                EvtSelectAttributeDialog();
            }
        }

        internal void GetStandardFontDialog(Dictionary<string, string> dictStandardFont)
        {
            if (EvtSelectStandardFontDialog != null)
            {
                EvtSelectStandardFontDialog(dictStandardFont);
            }
        }

        internal string GetTextTranslation(string sText)
        {
            return EvtTranslateDialog != null ? EvtTranslateDialog(sText) : sText;
        }

        #endregion

        public void Dispose()
        {
            if (_rtfDocumentNI != null)
            {
                _rtfDocumentNI.Close();
                _rtfDocumentNI = null;
            }
            _dialogHandler = null;
        }
    }
}
