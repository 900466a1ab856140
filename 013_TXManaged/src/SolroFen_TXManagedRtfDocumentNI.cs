/*
 * Wraps lazily created ServerTextControl instances to convert, slice, export and print documents,
 * and above all to fill text templates that mark placeholders with start and end strings. Parse
 * finds single placeholders and list placeholders (an opening marker with a matching closing
 * marker carrying a slash) and anchors each one with a named DocumentTarget. It returns the
 * document as RTF together with the placeholder objects. FillTemplateText reloads that RTF,
 * rebinds every placeholder to its live target by ID, and replaces it. List placeholders are
 * expanded row by row, optionally with running totals, per-page totals and subtotals. The main
 * control, a scratch temp control, the latched format flags and the plain-text flags are shared
 * between calls, so Parse must run before FillTemplateText on the same instance.
 */
using System.Linq;
using System.Collections.Generic;
using TXTextControl;

namespace TXManaged
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Management;




    /// <summary>
    /// An instance carries state from call to call: the loaded document, the format flags, the
    /// plain-text flags and the active header or footer. Calls on one instance must therefore
    /// follow the order each public method expects, and the instance must not be used by two
    /// callers at once.
    /// </summary>
    internal class SolroFen_TXManagedRtfDocumentNI
    {
        #region Helper

        /// <summary>
        /// -1 means no format has been latched yet. The first Parse or text-frame call stores its
        /// flags here, and FillTemplateText's finally block (or a failing Parse) resets the value
        /// to -1. Only the low four bits are tested: (flags &amp; 15) == 2 selects RTF, and
        /// anything else selects plain text. For example, 0x12 gives 2, which means RTF, while 3
        /// means plain text.
        /// </summary>
        private int m_nFlags = -1;
        /// <summary>
        /// Inclusive lower bound of the range that IsValidPosition accepts when Parse was given a
        /// non-zero range.
        /// </summary>
        private int m_nStartPosition;
        /// <summary>
        /// Exclusive upper bound that IsValidPosition applies to partial parses. Example: with a
        /// range of 10 to 50, position 49 is accepted and 50 is rejected.
        /// </summary>
        private int m_nEndposition;
        /// <summary>
        /// Set to true by Parse only when both range arguments are 0. In that case IsValidPosition
        /// accepts every position except -1.
        /// </summary>
        private bool m_bParseCompleteText = true;
        /// <summary>
        /// Holds the result of the last Activate or Deactivate call on _activatedHeaderFooter.
        /// HeadFooterIsActive reads it.
        /// </summary>
        private bool m_bHeaderFooterActivated = false;
        /// <summary>
        /// Records whether the plain-text source handed to Parse ended with CRLF. If it did not,
        /// FillTemplateText strips the CRLF that saving as plain text leaves at the end, so the
        /// output ends the same way the input did.
        /// </summary>
        private bool m_bPlainTextEndsWithCrLf = false;
        /// <summary>
        /// Parse sets this after its first plain-text load. A later Parse on the same instance then
        /// loads its input as RTF, because Parse always returns RTF. FillTemplateText's finally
        /// block and Parse's catch block clear it again.
        /// </summary>
        private bool m_bLoadPlainTextAsRtf = false;
        /// <summary>
        /// Chooses the format in which FillTemplateText saves its result: RTF when the latched
        /// flags select RTF, otherwise plain text.
        /// </summary>
        private StringStreamType m_txStringStreamType = StringStreamType.PlainText;
        /// <summary>
        /// The main document control. GetDummyControl creates it on first use, and
        /// DeleteDummyControl disposes it and sets it back to null.
        /// </summary>
        private ServerTextControl _dummyServerControl;
        /// <summary>
        /// A scratch control for building list rows, sum blocks and cell fragments without
        /// disturbing the main document. It is created and deleted through GetTempControl and
        /// DeleteTempControl.
        /// </summary>
        private ServerTextControl _dummyTempControl;
        /// <summary>
        /// The header or footer selected by ActivateHeaderFooterByIndex. While it is active, edits
        /// in the main control go into it instead of the body text.
        /// </summary>
        private HeaderFooter _activatedHeaderFooter;

        #endregion Helper




        
        /// <summary>
        /// Exposes the main control and creates it if needed. Reading this property after a method
        /// has deleted the control yields a fresh, empty control.
        /// </summary>
        internal ServerTextControl DummyControl
        {
            get { return GetDummyControl(); }
        }

        /// <summary>
        /// Exposes the temp control with the same create-on-demand behaviour as DummyControl.
        /// </summary>
        internal ServerTextControl TempControl
        {
            get { return GetTempControl(); }
        }


       


      

       /// <summary>
       /// Creates the control only when the field is null, calling Create before anything is
       /// loaded. Later calls reuse the same instance until DeleteDummyControl nulls it.
       /// </summary>
       private ServerTextControl GetDummyControl()
       {
            if (_dummyServerControl == null)
            {
                _dummyServerControl = new ServerTextControl();
                _dummyServerControl.Create();
            }

            return _dummyServerControl;
       }


       /// <summary>
       /// Same lazy creation as GetDummyControl, but for the scratch control used by the row and
       /// fragment builders.
       /// </summary>
       private ServerTextControl GetTempControl()
       {
            if (_dummyTempControl == null)
            {
                _dummyTempControl = new ServerTextControl();
                _dummyTempControl.Create();
            }

            return _dummyTempControl;
       }
        

        /// <summary>
        /// Returns false for -1, the not-found result of Find. In full-text mode it accepts every
        /// other position. In range mode it accepts only positions from m_nStartPosition up to, but
        /// not including, m_nEndposition.
        /// </summary>
        private bool IsValidPosition(int nPosition)
        {
            if (nPosition == -1)
            {
                return false;
            }

            if (m_bParseCompleteText == true)
            {
                return true;
            }
            else
            {
                if (nPosition >= m_nStartPosition && nPosition < m_nEndposition)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Holds the placeholder being processed inside the list overload of
        /// GetReplacedPlaceHolder, so that its catch block can name the placeholder in the error
        /// text. It is reset to null on both success and failure.
        /// </summary>
        private SolroFen_TxManagedPlaceholderBase m_tmpPlaceholderBase = null;


        /// <summary>
        /// Clears and disposes the main control and then nulls the field. The next GetDummyControl
        /// call therefore starts from an empty document, which the one-shot converters rely on.
        /// </summary>
        private void DeleteDummyControl()
        {
            if (_dummyServerControl != null)
            {
                _dummyServerControl.Clear();
                _dummyServerControl.Dispose();
                _dummyServerControl = null;
            }
        }

        /// <summary>
        /// Same teardown as DeleteDummyControl, applied to the scratch control.
        /// </summary>
        private void DeleteTempControl()
        {
            if (_dummyTempControl != null)
            {
                _dummyTempControl.Clear();
                _dummyTempControl.Dispose();
                _dummyTempControl = null;
            }
        }

        /// <summary>
        /// Inserts both RTF strings into a fresh control, one after the other at its selection. It
        /// returns the combined document as RTF and then discards the control.
        /// </summary>
        public string RtfConcat(string sRtf1, string sRtf2)
        {
            GetDummyControl();

            // Each append falls back to plain text if the string does not load as RTF; see
            // RtfAppend.
            RtfAppend(sRtf1);
            RtfAppend(sRtf2);
            string sResult = RtfGetContentAsFormat(StringStreamType.RichTextFormat);

            DeleteDummyControl();

            return sResult;    
        }

        /// <summary>
        /// Loads RTF into a fresh control, saves it as HTML and discards the control.
        /// </summary>
        public string RtfToHtml(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf);
            string sResult= RtfGetContentAsFormat(StringStreamType.HTMLFormat);            
            DeleteDummyControl();
            return sResult;
        }

        /// <summary>
        /// The reverse of RtfToHtml: HTML is loaded into the selection and saved as RTF. Input that
        /// fails to load as HTML is inserted as plain text instead.
        /// </summary>
        public string HtmlToRtf(string sHtml)
        {
            GetDummyControl();
            RtfAppend(sHtml,StringStreamType.HTMLFormat);
            string sResult = RtfGetContentAsFormat(StringStreamType.RichTextFormat);
            DeleteDummyControl();
            return sResult;

        }

        /// <summary>
        /// Loads the RTF into a fresh control, replaces the chapter and section markers, returns
        /// the result as RTF and discards the control.
        /// </summary>
        public string RtfReplaceNumbering(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf, StringStreamType.RichTextFormat);
            string sResult = ReplaceNumbering();
            DeleteDummyControl();
            return sResult;
        }

        /// <summary>
        /// Numbers chapters and sections in document order. "$$.$" becomes "chapter.section", and
        /// any other "$$" starts a new chapter and resets the section count. Example: "$$ Intro",
        /// "$$.$ A", "$$.$ B", "$$ Next", "$$.$ C" becomes "1 Intro", "1.1 A", "1.2 B", "2 Next",
        /// "2.1 C". A "$$.$" that appears before any chapter marker yields "0.1".
        /// </summary>
        private string ReplaceNumbering()
        {
            int nChapterCount = 0;
            int nSectionCount = 0;

            string sText;
            GetDummyControl().Save(out sText, StringStreamType.RichTextFormat);



            // Every search starts again from position 0. This works because each pass overwrites
            // the "$$" it found, so the next Find reaches the next unreplaced marker, and the loop
            // ends when none are left.
            for (int nSearchIndex = GetDummyControl().Find("$$", 0, FindOptions.NoMessageBox); nSearchIndex >= 0; nSearchIndex = GetDummyControl().Find("$$", 0, FindOptions.NoMessageBox))
            {
                GetDummyControl().Selection.Start = nSearchIndex;
                // Four characters are exactly the length of "$$.$", so the comparison below can
                // tell a section marker from a chapter marker.
                GetDummyControl().Selection.Length = 4;
                
                if(GetDummyControl().Selection.Text.Equals("$$.$"))
                {
                    nSectionCount++;
                   
                    // Example: in chapter 2, the third section marker becomes "2.3".
                    string SectionText = string.Format("{0}.{1}", nChapterCount, nSectionCount);
                    GetDummyControl().Selection.Text = SectionText;
                    
                }
                else
                {
                    // set the selection length to replace only $$
                    GetDummyControl().Selection.Length = 2;

                    nChapterCount++;
                    nSectionCount = 0;

                    string ChapterText = string.Format("{0}", nChapterCount);
                    GetDummyControl().Selection.Text = ChapterText;
                }
            }

            // Only this save reaches the caller. It captures the document after every marker has
            // been replaced.
            GetDummyControl().Save(out sText, StringStreamType.RichTextFormat);

            return sText;            
           
        }


        /// <summary>
        /// Loads the RTF into a fresh control and writes it to sFilePath in the format that
        /// TXFormat selects. An unlisted format writes nothing and returns false. The control is
        /// discarded in every case.
        /// </summary>
        public bool TXExport(string sRtf, TXFormat format, string sFilePath)
        {
            bool bRet = false;

            // create TX object
            GetDummyControl();
            RtfAppend(sRtf);

            switch (format)
            {
                case TXFormat.eDoc:
                    bRet = RtfExportToFileAsFormat(sFilePath, TXTextControl.StreamType.MSWord);
                    break;

                case TXFormat.eDocx:
                    bRet = RtfExportToFileAsFormat(sFilePath, TXTextControl.StreamType.WordprocessingML);
                    break;

                case TXFormat.eHtml:
                    bRet = RtfExportToFileAsFormat(sFilePath, TXTextControl.StreamType.HTMLFormat);
                    break;

                case TXFormat.ePdf:
                    bRet = RtfExportToFileAsFormat(sFilePath, TXTextControl.StreamType.AdobePDF);
                    break;

                case TXFormat.eTxt:
                    bRet = RtfExportToFileAsFormat(sFilePath, TXTextControl.StreamType.PlainText);
                    break;

                default:
                    break;
            }

            // delete TX Object
            DeleteDummyControl();

            return bRet;
        }

        /// <summary>
        /// Loads the RTF with MSWord field format so that hyperlinks appear in HypertextLinks. It
        /// records each link's start position, visible text and target. Any failure is rethrown
        /// with a prefix, and the control is always deleted in the finally block.
        /// </summary>
        public List<ManagedRtfHyperLink> GetManagedRtfHyperLinks(string sRtfText)
        {
            try {

                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
                GetDummyControl().Load(sRtfText, StringStreamType.RichTextFormat,ls);


                // One entry per link, in collection order. Callers fill in the replacement fields
                // and pass the list back to ReplaceRtfHyperLinks.
                List<ManagedRtfHyperLink> managedLinkList = new List<ManagedRtfHyperLink>();

                foreach (HypertextLink hyperLink in GetDummyControl().HypertextLinks)
                {
                    ManagedRtfHyperLink temp = default(ManagedRtfHyperLink);

                    temp.nStartPosition = hyperLink.Start;
                    temp.sText = hyperLink.Text;
                    temp.sTargetLink = hyperLink.Target;

                    managedLinkList.Add(temp);
                }

                return managedLinkList;
            }
            catch (System.Exception ex)
            {
                // Wraps the error so that callers see one message type with the library's own
                // message appended.
                throw new System.Exception("Rtf Hyperlink Error!\n" + ex.Message.ToString());
            }
            finally 
            {         
                    DeleteDummyControl();    
            }
           
        }

        /// <summary>
        /// A link is rewritten only when both its text and its start position equal an entry from
        /// GetManagedRtfHyperLinks. The entry's replacement target and text are then applied. An
        /// empty replacement is written as a single space. If nothing changed, the input string is
        /// returned as it is, without going through a save.
        /// </summary>
        public string ReplaceRtfHyperLinks(string sRtfText, List<ManagedRtfHyperLink> managedLinkList)
        {
            try
            {
                bool bChanged = false;
                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
                GetDummyControl().Load(sRtfText, StringStreamType.RichTextFormat, ls);

                foreach (HypertextLink hyperLink in GetDummyControl().HypertextLinks)
                {                                    

                    foreach (ManagedRtfHyperLink managedLink in managedLinkList)
                    {
                        // Links whose visible text differs from the entry's recorded text are
                        // skipped.
                        if (hyperLink.Text.Equals(managedLink.sText) == false)
                        {
                            continue;
                        }

                        int nPosition = hyperLink.Start;

                        // The start position must also match, so two links with the same text at
                        // different places are kept apart.
                        if (nPosition.Equals(managedLink.nStartPosition) == false)
                        {
                            continue;
                        }

                        // DO NOT CHANGE ORDER AT PROBLEM WITH LINKS LIKE : New_Document1///Deine_Sonderlocke
                        if (hyperLink.Target.Equals(managedLink.sReplacedTargetLink) == false)
                        {
                            // An empty replacement target is written as a single space.
                            if (managedLink.sReplacedTargetLink.Equals(""))
                            {
                                hyperLink.Target = " ";
                            }
                            else
                            {
                                hyperLink.Target = managedLink.sReplacedTargetLink;
                            }
                            bChanged = true;
                        }

                        // change hyperlink text
                        if (hyperLink.Text.Equals(managedLink.sReplacedText) == false)
                        {
                            // Likewise, an empty replacement text is written as a single space.
                            if (managedLink.sReplacedText.Equals(""))
                            {
                                hyperLink.Text = " ";
                            }
                            else
                            {
                                hyperLink.Text = managedLink.sReplacedText;
                            }
                            bChanged = true;
                        }
                    }

                }

                string stringSaveText;
                // The document is saved only when some link changed. Otherwise the caller gets
                // back exactly the string it passed in.
                if (true == bChanged)
                {
                    GetDummyControl().Save(out stringSaveText, StringStreamType.RichTextFormat);
                }
                else
                {
                    stringSaveText = sRtfText;
                }

                return stringSaveText;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Rtf Hyperlink Error!\n" + ex.Message.ToString());
            }
            finally
            {
                // The control is deleted whether the method returns or throws.
                DeleteDummyControl();
            }

        }

        /// <summary>
        /// Returns the position of the next start marker at or after nStartPosition, or -1. As a
        /// side effect it selects the text from nStartPosition up to the marker. Example: a start
        /// of 5 and a marker at 20 select 15 characters. When no marker is found, the selection
        /// runs to the end of the document. If nStartPosition is already at or past the end, the
        /// method returns -1 without selecting anything.
        /// </summary>
        public int GetNextPlaceholderPosition(string sStartPlaceholder, int nStartPosition)
        {

            try
            {
               
                int iStart = -1;

                iStart = Find(sStartPlaceholder, nStartPosition, FindOptions.NoMessageBox);

                int placeholdersLength;
                if(iStart == -1)
                {
                    // SelectAll is used here only to read the document length, which becomes the
                    // end of the selection.
                    GetDummyControl().SelectAll();
                    placeholdersLength = GetDummyControl().Selection.Length;
                    if (nStartPosition >= GetDummyControl().Selection.Length)
                        return -1;
                }
                else
                {
                    placeholdersLength = iStart;
                }
                
                
                GetDummyControl().Selection.Start = nStartPosition;
                // The selection ends just before the marker, or at the end of the document when
                // there is no marker.
                GetDummyControl().Selection.Length = placeholdersLength - nStartPosition;

                return iStart;
            }
            catch (System.Exception ex)
            {

                throw new System.Exception("Error parsing placeholders!\n\n" + ex.Message.ToString());

            }

        }


        /// <summary>
        /// Loads the source and walks it from nStartPosition. Each placeholder found gets a
        /// DocumentTarget and is added to a new list assigned through the ref parameter. The
        /// document is returned as RTF. A positive nHeaderFooterIndex makes the search run inside
        /// that header or footer. On failure the latched flags are reset and the error is rethrown
        /// with a prefix.
        /// </summary>
        public string Parse(string sSourceText, string sStartPlaceholder, string sEndPlaceholder, int nStartPosition, int nEndPosition, int nFlags, int nHeaderFooterIndex, ref List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList)
        {
            try
            {
                
                string sResultText = null;

                // Only the first call after a reset latches nFlags. Later calls keep the stored
                // value until FillTemplateText's finally block sets it back to -1.
                if (m_nFlags == -1)
                {
                    m_nFlags = nFlags;
                }

                m_nEndposition = nEndPosition;
                m_nStartPosition = nStartPosition;

                // A range of 0 to 0 means the whole text. Any other pair limits what
                // IsValidPosition accepts.
                if (nStartPosition == 0 && nEndPosition == 0)
                {
                    m_bParseCompleteText = true;
                }
                else
                {
                    m_bParseCompleteText = false;
                }

                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                // A new list is always created, so any list the caller passed in is replaced.
                managedPlaceholderBaseList = new List<SolroFen_TxManagedPlaceholderBase>();

                
                // Low four bits equal to 2 mean the source is RTF. Everything else is treated as
                // plain text.
                if ((m_nFlags & 15) == 2)
                {
                     m_txStringStreamType = StringStreamType.RichTextFormat;
                     m_bPlainTextEndsWithCrLf = false;
                     GetDummyControl().Load(sSourceText, m_txStringStreamType, ls );
                }
                else
                {                    
                     m_txStringStreamType = StringStreamType.PlainText;

                     // Remembered so that FillTemplateText can decide whether to keep the trailing
                     // CRLF in its plain-text output.
                     if(sSourceText.EndsWith("\r\n"))
                     {
                         m_bPlainTextEndsWithCrLf = true;
                     }

                     // On a repeat call the input is the RTF returned by the previous Parse, so it
                     // must be loaded as RTF even though the latched format is plain text.
                     if(m_bLoadPlainTextAsRtf == true)
                     {
                         GetDummyControl().Load(sSourceText, StringStreamType.RichTextFormat, ls);
                     }
                     else
                     {
                         GetDummyControl().Load(sSourceText, StringStreamType.PlainText, ls);
                     }
                     m_bLoadPlainTextAsRtf = true;
                }

                // Index 1 is the first header or footer in TextParts order. Values of 0 or below
                // leave the body active.
                if (nHeaderFooterIndex > 0)
                {
                    ActivateHeaderFooterByIndex(nHeaderFooterIndex);
                }

                // Each pass either consumes a placeholder or moves ahead by one character. The
                // loop ends when no marker remains or the next marker lies outside the allowed
                // range.
                int nSearchPosition = nStartPosition;

                while (true)
                {
                    int nPosListStart = -1;
                    int nPosStart = -1;

                    // This also selects the text between the search position and the marker; see
                    // GetNextPlaceholderPosition.
                    int nNextMarkerPos = GetNextPlaceholderPosition(sStartPlaceholder, nSearchPosition);
                    if (IsValidPosition(nNextMarkerPos) == false)
                    {
                        break;
                    }

                    nSearchPosition = nNextMarkerPos;

                    SolroFen_TxManagedListPlaceholder listPlaceholder = new SolroFen_TxManagedListPlaceholder();
                    // Any marker that has a matching closing marker further on counts as a list.
                    // The search may skip past earlier markers that have no closing partner.
                    nPosListStart = GetNextListPlaceholder(sStartPlaceholder, sEndPlaceholder, nSearchPosition, ref listPlaceholder);

                    // First look if there is a list placeholder before
                    if (nPosListStart > nNextMarkerPos)
                    {
                        // now also look there are some single placeholders in the list placeholder
                        nPosStart = nNextMarkerPos;

                        // Single placeholders are collected until one starts at or beyond the
                        // list's start. Markers inside the list are left for the list to handle.
                        while (nPosStart > -1 && nPosStart < nPosListStart)
                        {
                            SolroFen_TxManagedPlaceholder placeholder = new SolroFen_TxManagedPlaceholder();

                            nPosStart = GetNextPlaceholder(sStartPlaceholder, sEndPlaceholder, nSearchPosition, ref placeholder);

                            if (nPosStart > -1 && nPosStart < nPosListStart)
                            {
                                managedPlaceholderBaseList.Add(placeholder);
                                // EndPosition is the position of the end marker, so adding 1
                                // resumes the search right after it.
                                nSearchPosition = placeholder.DocumentTarget.EndPosition + 1;
                            }

                        }
                    }

                    // The list is added after any singles that precede it, which keeps the
                    // placeholder list in document order.
                    if (nPosListStart > -1)
                    {
                        managedPlaceholderBaseList.Add(listPlaceholder);
                        // The list's EndPosition already lies past its closing marker, so its
                        // inner markers are not visited again by this loop.
                        nSearchPosition = listPlaceholder.DocumentTarget.EndPosition + 1;
                    }
                    else
                    {
                        SolroFen_TxManagedPlaceholder placeholder = new SolroFen_TxManagedPlaceholder();

                        nPosStart = GetNextPlaceholder(sStartPlaceholder, sEndPlaceholder, nSearchPosition, ref placeholder);
                        if (nPosStart > -1)
                        {
                            managedPlaceholderBaseList.Add(placeholder);
                            nSearchPosition =  placeholder.DocumentTarget.EndPosition + 1;
                        }
                        else
                        {
                            // A marker with no end marker after it is stepped over by one
                            // character. This keeps the outer loop from finding the same marker
                            // again.
                            nSearchPosition += 1;
                        }
                    }
                }

               

                // The saved RTF carries the new document targets. FillTemplateText later looks
                // them up by ID.
                GetDummyControl().Save(out sResultText, StringStreamType.RichTextFormat);

                if (HeadFooterIsActive())
                {
                    DeActiveHeaderFooter(true);
                }

                DeleteDummyControl();

                // Both controls are discarded, so FillTemplateText starts from whatever string the
                // caller passes back.
                DeleteTempControl();

                sSourceText = sResultText;

                return sResultText;

            }
            catch (System.Exception ex)
            {
                // Clearing these here means a failed Parse does not leave the next call reading
                // the source as RTF or reusing stale flags.
                m_bLoadPlainTextAsRtf = false;
                m_bPlainTextEndsWithCrLf = false;
                m_nFlags = -1;

                throw new System.Exception("Error parsing placeholders!\n\n" + ex.Message.ToString());

            }

        }


        /// <summary>
        /// Loads the RTF produced by Parse and rebinds every placeholder object to its live target.
        /// Each single placeholder is replaced with its value, and each list is expanded before its
        /// sum blocks are removed. The result is saved in the latched format into sResult. The
        /// finally block always removes the placeholder targets, resets the flags and header or
        /// footer state, and deletes both controls, so every fill needs a new Parse.
        /// </summary>
        public bool FillTemplateText(string sText, List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList, ref string sResult, int nHeaderFooterIndex = 0)
        {
            try
            {
                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                // This only decides the output format. The input is always loaded as RTF, because
                // Parse returns RTF.
                if ((m_nFlags & 15) == 2)
                {
                    m_txStringStreamType = StringStreamType.RichTextFormat;
                }
                else
                {
                    m_txStringStreamType = StringStreamType.PlainText;
                }

                GetDummyControl().Load(sText, StringStreamType.RichTextFormat, ls);

                if (nHeaderFooterIndex > 0)
                {
                    ActivateHeaderFooterByIndex(nHeaderFooterIndex);
                }

                // Targets in the freshly loaded document are new objects, so each placeholder's
                // stored target is swapped for the live one with the same ID.
                InitTxDocumentTargets(ref managedPlaceholderBaseList);
                int n = 0;

                foreach (SolroFen_TxManagedPlaceholderBase managedPlaceholderBase in managedPlaceholderBaseList)
                {
                    // CreatePitDocumentTarget names targets "<prefix>, <id>", so the prefix
                    // followed by a comma tells single placeholders and lists apart.
                    if (managedPlaceholderBase.DocumentTarget.Name.StartsWith("pitPlaceholderTarget,") == true)
                    {
                        SolroFen_TxManagedPlaceholder placeholder = managedPlaceholderBase as SolroFen_TxManagedPlaceholder;
                        // No explicit clear is needed here: loading into the selection overwrites
                        // the selected placeholder text.
                        ReplacePlaceHolder(placeholder, false);

                    }
                    else if (managedPlaceholderBase.DocumentTarget.Name.StartsWith("pitListPlaceholderTarget,") == true)
                    {
                        SolroFen_TxManagedListPlaceholder listPlaceholder = managedPlaceholderBase as SolroFen_TxManagedListPlaceholder;

                        ReplaceListPlaceHolder(listPlaceholder);
                        if (listPlaceholder.SumPlaceHolderList != null)
                        {
                            foreach (var sumPlaceholder in listPlaceholder.SumPlaceHolderList)
                            {
                                // The sum block's length comes from its recorded positions. Its
                                // start comes from the live target minus 2, the same offset used
                                // wherever a target's Start is turned into a selection start.
                                int nLength = sumPlaceholder.DocumentTarget.EndPosition - sumPlaceholder.DocumentTarget.StartPosition;
                                int nStart = GetPositionFromTxTarget(sumPlaceholder.DocumentTarget.TxDocumentTarget.ID) -2;


                                // Checks the character just after the block. If it reads as a line
                                // break, the break is removed together with the block, so no empty
                                // line is left behind.
                                GetDummyControl().Select(nStart + nLength, 1);
                                if (GetDummyControl().Selection.Text.Equals("\r\n"))
                                {
                                    GetDummyControl().Select(nStart, nLength + 1);
                                }
                                else
                                {
                                    GetDummyControl().Select(nStart, nLength);
                                }
                                // Inside a table this removes the rows under the selection;
                                // elsewhere it deletes the selected text. See ClearSelection.
                                ClearSelection();                  
                            }
                        }

                    }
                    n++;
                }

                // Saved in the source's format, so plain-text templates come back as plain text.
                GetDummyControl().Save(out sResult, m_txStringStreamType);


                // Plain-text output whose source did not end with CRLF has the final CRLF removed.
                // Example: the source "Hi [Name]" filled to "Hi Ann\r\n" is returned as "Hi Ann".
                if(m_txStringStreamType == StringStreamType.PlainText && false == m_bPlainTextEndsWithCrLf)
                {
                    if(sResult.EndsWith("\r\n"))
                    {
                        // remove CrLf
                        sResult = sResult.Substring(0, sResult.Length - 2);
                    }
                }
               
                return true;

            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error in FillTemplateText!\n\n" + ex.Message.ToString());

            }
            finally
            {
                // GetDocumentTargetList returns a separate list, so removing targets inside this
                // loop does not change the collection being enumerated. The GetItem check skips
                // targets that are already gone.
                foreach (DocumentTarget docTarget in GetDocumentTargetList())
                {
                    if (GetDummyControl().DocumentTargets.GetItem(docTarget.ID) != null)
                    {
                        if (docTarget.Name.StartsWith("pitPlaceholderTarget,") == true || docTarget.Name.StartsWith("pitListPlaceholderTarget,") == true)
                        {
                            GetDummyControl().DocumentTargets.Remove(docTarget);
                        }                        
                    }
                }

                // Resetting here forces the next template to latch its own flags and load mode
                // through a new Parse.
                m_nFlags = -1;
                m_bLoadPlainTextAsRtf = false;
                m_bPlainTextEndsWithCrLf = false;


                if (HeadFooterIsActive())
                {
                    DeActiveHeaderFooter(true);
                }

                DeleteDummyControl();

                DeleteTempControl();

            }

 
        }


        /// <summary>
        /// Loads the text and renames every text frame to "pitTemplateTextFrame,&lt;id&gt;". It
        /// returns the new names in frame order. The control is not deleted, so the renamed frames
        /// stay in the loaded document for later calls on this instance.
        /// </summary>
        public List<string> GetTextFrameIdentifiers(string sText, int nFlags)
        {
            if (m_nFlags == -1)
            {
                m_nFlags = nFlags;
            }

            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {
                m_txStringStreamType = StringStreamType.PlainText;
            }

            GetDummyControl().Load(sText, m_txStringStreamType, ls);

            List<string> textFramesList = new List<string>();

            foreach(TextFrame textFrame in GetDummyControl().TextFrames)
            {
                // GetTxFrameId scans names that have already been assigned, so successive frames
                // receive increasing numbers. With no earlier frame names the first is 10001, the
                // next 10002.
                textFrame.Name = "pitTemplateTextFrame," + GetTxFrameId().ToString();
                textFramesList.Add(textFrame.Name);
            }

            return textFramesList;
        }

        /// <summary>
        /// Returns, as RTF, the content of the first text frame whose TextPosition is at or after
        /// nStartPosition. Without such a frame it saves the main control's current selection
        /// instead. The loaded document is kept.
        /// </summary>
        public string GetTextFrameAsRichtext(string sText, int nFlags,int nStartPosition)
        {
            if (m_nFlags == -1)
            {
                m_nFlags = nFlags;
            }

            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {
                m_txStringStreamType = StringStreamType.PlainText;
            }

            GetDummyControl().Load(sText, m_txStringStreamType, ls);

            TextFrame frame = null;

            foreach (TextFrame textFrame in GetDummyControl().TextFrames)
            {
                if (textFrame.TextPosition >= nStartPosition)
                {
                    frame = textFrame;
                    break;
                }
            }

            string sRichtext = string.Empty;
            if (frame != null)
            {
                frame.Selection.Start = 0;
                // Int32.MaxValue as the length extends the selection to the end of the frame's
                // text, so the whole frame content is saved.
                frame.Selection.Length = Int32.MaxValue;
                frame.Selection.Save(out sRichtext, StringStreamType.RichTextFormat);
            }
            else
            {
                GetDummyControl().Selection.Save(out sRichtext, StringStreamType.RichTextFormat);
            }

            return sRichtext;
        }



        /// <summary>
        /// Builds a SolroFen_TextFrame for the first frame at or after nStartPosition. The frame's
        /// location, the template text, the flags and the frame's content as RTF are recorded.
        /// Plain-text templates and documents without frames return null.
        /// </summary>
        public SolroFen_TextFrame GetTextFrame(string sText, int nFlags,int nStartPosition)
        {
            SolroFen_TextFrame foundFrame = null;

            if (m_nFlags == -1)
            {
                m_nFlags = nFlags;
            }

            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {
                m_txStringStreamType = StringStreamType.PlainText;
                // Plain text is rejected before anything is loaded. The latched format still
                // decides this, even when it was set by an earlier call.
                return null;
            }

            GetDummyControl().Load(sText, m_txStringStreamType, ls);

            if (GetDummyControl().TextFrames.Count == 0)
            {
                return null;
            }

            TextFrame frame = null;

            foreach (TextFrame textFrame in GetDummyControl().TextFrames)
            {
                if (textFrame.TextPosition >= nStartPosition)
                {
                    frame = textFrame;
                    foundFrame = new SolroFen_TextFrame();
                    foundFrame.m_sTemplateText = sText;
                    // The frame's location is the key that GetReplacedTemplateText later uses to
                    // find the same frame again.
                    foundFrame.m_nXPosition = frame.Location.X;
                    foundFrame.m_nYPosition = frame.Location.Y;
                    foundFrame.m_nFlags = nFlags;
                    break;
                }
            }
            
            if(frame != null)
            {
                frame.Selection.Start = 0;
                frame.Selection.Length = Int32.MaxValue;
                string sText_frame_richtext = string.Empty;
                frame.Selection.Save(out sText_frame_richtext, StringStreamType.RichTextFormat);
                foundFrame.m_sRichtext = sText_frame_richtext;
            }

            // The control is deleted only on this path. The earlier null returns leave the loaded
            // document in place.
            DeleteDummyControl();

            return foundFrame;
        }

        /// <summary>
        /// Like GetTextFrame, but records every text frame in collection order instead of only the
        /// first one after a position. Plain text or a document without frames gives null, and an
        /// empty list is never returned.
        /// </summary>
        public List<SolroFen_TextFrame> GetTextFramesAsList(string sText, int nFlags, int nHeaderFooterIndex = 0)
        {
            List<SolroFen_TextFrame> FrameList = new List<SolroFen_TextFrame>();
            SolroFen_TextFrame foundFrame = null;

            if (m_nFlags == -1)
            {
                m_nFlags = nFlags;
            }

            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {
                m_txStringStreamType = StringStreamType.PlainText;
                return null;
            }

            GetDummyControl().Load(sText, m_txStringStreamType, ls);

            if (GetDummyControl().TextFrames.Count == 0)
            {
                return null;
            }


            // Frames are enumerated after the header or footer with the given index is activated,
            // which can change which frames the collection reports.
            if (nHeaderFooterIndex > 0)
            {
                ActivateHeaderFooterByIndex(nHeaderFooterIndex);
            }

            TextFrame frame = null;

            // Each frame's whole content is saved through its own selection, which spans from 0 to
            // the end of the frame.
            foreach (Object Frame in GetDummyControl().TextFrames )
            {
                frame = (TextFrame)Frame;
                foundFrame = new SolroFen_TextFrame();
                foundFrame.m_sTemplateText = sText;
                foundFrame.m_nXPosition = frame.Location.X;
                foundFrame.m_nYPosition = frame.Location.Y;
                foundFrame.m_nFlags = nFlags;

                frame.Selection.Start = 0;
                frame.Selection.Length = Int32.MaxValue;
                string sText_frame_richtext = string.Empty;
                frame.Selection.Save(out sText_frame_richtext, StringStreamType.RichTextFormat);
                foundFrame.m_sRichtext = sText_frame_richtext;
                FrameList.Add(foundFrame);
            }
           

            // The header or footer is deactivated and forgotten before the control is deleted.
            if (HeadFooterIsActive())
            {
                DeActiveHeaderFooter(true);
            }

            DeleteDummyControl();

            return FrameList;
        }

        /// <summary>
        /// Returns the 1-based index of the first header or footer whose count exceeds
        /// nStartPosition, which means nStartPosition + 1 when that many exist. Example: with three
        /// headers or footers, a start of 0 gives 1 and a start of 2 gives 3, while a start of 3
        /// gives 0. A negative start or a plain-text format gives 0 without loading anything.
        /// </summary>
        public int GetHeaderFooterIndex(string sText, int nFlags, int nStartPosition)
        {
            if (m_nFlags == -1)
            {
                m_nFlags = nFlags;
            }

            if (nStartPosition < 0)
            {
                return 0;
            }

            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {
                m_txStringStreamType = StringStreamType.PlainText;
                return 0;
            }

            GetDummyControl().Load(sText, m_txStringStreamType, ls);


            int nHeaderFooterIndex = 0;

            foreach (var textPart in GetDummyControl().TextParts)
            {
                // Text parts are told apart by comparing the runtime type name with the
                // HeaderFooter type.
                string sTextpartName = textPart.GetType().ToString();

                if (sTextpartName == "TXTextControl.HeaderFooter")
                {
                    nHeaderFooterIndex++;
                    if (nHeaderFooterIndex > nStartPosition)
                    {
                        DeleteDummyControl();
                        return nHeaderFooterIndex;
                    }
                }
            }

            DeleteDummyControl();
            return 0;
        }

        /// <summary>
        /// Reloads the frame's template and finds the frame at exactly the recorded location. It
        /// replaces that frame's content with m_sReplacedRichtext and returns the whole document as
        /// RTF. A template without frames is returned unchanged. If no frame matches the location,
        /// the reloaded template is saved without changes.
        /// </summary>
        public string GetReplacedTemplateText(SolroFen_TextFrame pitFrame, int nHeaderFooterIndex = 0)
        {
            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            if ((pitFrame.m_nFlags & 15) == 2)
            {
                m_txStringStreamType = StringStreamType.RichTextFormat;
            }
            else
            {

                m_txStringStreamType = StringStreamType.PlainText;
            }

            GetDummyControl().Load(pitFrame.m_sTemplateText, m_txStringStreamType, ls);

            string sResultText = string.Empty;

            if (GetDummyControl().TextFrames.Count == 0)
            {
                sResultText = pitFrame.m_sTemplateText;
            }
            else
            {
                if (nHeaderFooterIndex > 0)
                {
                    ActivateHeaderFooterByIndex(nHeaderFooterIndex);
                }

                TextFrame frame = null;

                foreach (TextFrame textFrame in GetDummyControl().TextFrames)
                {
                    // Both coordinates must match exactly. If two frames share a location, the
                    // first one in the collection wins.
                    if (textFrame.Location.X == pitFrame.m_nXPosition && textFrame.Location.Y == pitFrame.m_nYPosition)
                    {
                        frame = textFrame;
                        break;
                    }
                }

                if (frame != null)
                {
                    // Tables and text are removed first, so the new content does not merge with
                    // the old.
                    ClearTextFrame(ref frame);
                    frame.Selection.Start = 0;
                    frame.Selection.Length = Int32.MaxValue;
                    // The replacement is loaded in the template's format. A plain-text template
                    // therefore takes m_sReplacedRichtext as plain text.
                    frame.Selection.Load(pitFrame.m_sReplacedRichtext, m_txStringStreamType, ls);
                }

                GetDummyControl().Save(out sResultText, StringStreamType.RichTextFormat);
            }

            if (HeadFooterIsActive())
            {
                DeActiveHeaderFooter(true);
            }


            return sResultText;
            
        }

        /// <summary>
        /// Converts RTF to plain text through a fresh control that is then discarded.
        /// </summary>
        public string RtfToAnsi(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf);
            string sResult = RtfGetContentAsAnsi(sRtf);
            DeleteDummyControl();

            return sResult;
        }

        /// <summary>
        /// Returns, as RTF, the nCount characters that start at selection index nStart, keeping
        /// their formatting. Example: RtfMid(rtf, 3, 4) returns the fourth through seventh
        /// characters. The control is discarded afterwards.
        /// </summary>
        public string RtfMid(string sRtf, int nStart, int nCount)
        {
            GetDummyControl();
            RtfAppend(sRtf);

            GetDummyControl().Selection.Start = nStart;
            GetDummyControl().Selection.Length = nCount;

            string retStr;
            GetDummyControl().Selection.Save(out retStr, StringStreamType.RichTextFormat);

            DeleteDummyControl();

            return retStr;
        }

        /// <summary>
        /// Inserts the string at the main control's current selection in the requested format. If
        /// loading in that format throws, the same string is inserted as plain text, so the method
        /// throws only when even plain text fails.
        /// </summary>
        private void RtfAppend(string sRtf1, StringStreamType eFormat)
        {
            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;


            try
            {
                GetDummyControl().Selection.Load(sRtf1, eFormat, ls );

            }
            catch (System.Exception)
            {
                GetDummyControl().Selection.Load(sRtf1, StringStreamType.PlainText, ls);
            }

        }

        /// <summary>
        /// The RTF form of RtfAppend, used by the converters.
        /// </summary>
        private void RtfAppend(string sRtf1)
        {
            RtfAppend(sRtf1, StringStreamType.RichTextFormat);
        }

        /// <summary>
        /// Appends RTF at the end of the document using AppendSettings.FitContent, rather than
        /// inserting it at the selection as RtfAppend does.
        /// </summary>
        private void RtfConcatWithAppend(string sRtf1)
        {
            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            GetDummyControl().Append(sRtf1, StringStreamType.RichTextFormat, ls , AppendSettings.FitContent);            
        }

        /// <summary>
        /// Saves the whole main document in the requested string format.
        /// </summary>
        private string RtfGetContentAsFormat(StringStreamType eFormat)
        {
            string sRet;
            GetDummyControl().Save(out sRet, eFormat);
            return sRet;
        }

        /// <summary>
        /// Returns the main document as plain text. The arguments do not affect the result.
        /// </summary>
        private string RtfGetContentAsAnsi(string sRtf, bool ansiLineBreak = true)
        {
            return RtfGetContentAsFormat(StringStreamType.PlainText);
        }

        /// <summary>
        /// Returns true when the file is written. A save error whose message contains one of the
        /// two listed codes also counts as success. Any other error returns false instead of
        /// throwing.
        /// </summary>
        private bool RtfExportToFileAsFormat(string sFilePath, StreamType eFormat)
        {
            try
            {
                GetDummyControl().Save(sFilePath, eFormat);
                return true;
            }
            catch (System.Exception ex)
            {
                if (ex.Message.ToString().Contains("03-131C") || ex.Message.ToString().Contains("03-1004"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Loads sInput into the main control without deleting it, so GetRichText,
        /// CreateTableOfContents or Print can follow. Format codes 0 and 1 mean plain text, 2 means
        /// RTF and 4 means HTML; for these, an existing file path is loaded as a file and anything
        /// else as document text. Codes 9, 12 and 13 (Word, PDF and WordprocessingML) are always
        /// loaded as files. Any other code throws.
        /// </summary>
        public bool Load(string sInput, uint nFormat)
        {
            try
            {
                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                StringStreamType eStringFormat = StringStreamType.PlainText;
                StreamType eStreamFormat = StreamType.All;

                // Whether the input is treated as a path depends only on whether a file with that
                // name exists.
                bool bIsFile = File.Exists(sInput);
                bool bText = false;

                switch (nFormat)
                {
                    case 0:
                    case 1:
                        if (true == bIsFile)
                        {
                            eStreamFormat = StreamType.PlainText;
                        }
                        else
                        {
                            eStringFormat = StringStreamType.PlainText;
                            bText = true;
                        }
                        break;
                    case 2:
                        if (true == bIsFile)
                        {
                            eStreamFormat = StreamType.RichTextFormat;
                        }
                        else
                        {
                            eStringFormat = StringStreamType.RichTextFormat;
                            bText = true;
                        }
                        break;
                    case 4:
                        if (true == bIsFile)
                        {
                            eStreamFormat = StreamType.HTMLFormat;
                        }
                        else
                        {
                            eStringFormat = StringStreamType.HTMLFormat;
                            bText = true;
                        }
                        break;
                    // The binary formats have no string branch, so a non-path input here fails
                    // inside the load.
                    case 9:
                        eStreamFormat = StreamType.MSWord;
                        break;
                    case 12:
                        eStreamFormat = StreamType.AdobePDF;
                        break;
                    case 13:
                        eStreamFormat = StreamType.WordprocessingML;
                        break;
                    default:
                        throw new System.Exception("Invalid document type!\n");
                }

                // load from string or file
                if (true == bText)
                {
                    GetDummyControl().Load(sInput, eStringFormat, ls);
                }
                else
                {
                    GetDummyControl().Load(sInput, eStreamFormat, ls);
                }

                return true;

            }
            catch (System.Exception)
            {
                // A plain throw rethrows the original exception with its stack trace intact.
                throw;
            }

        }

        /// <summary>
        /// Hands the main control to TableOfContents, with the three heading style names as the
        /// styles to match, and builds the table in the loaded document.
        /// </summary>
        public bool CreateTableOfContents()
        {
            TableOfContents toc = new TableOfContents(GetDummyControl());

            toc.m_sMatchList = new string[] { "heading 1", "heading 2", "heading 3" };

            toc.Create();
            
            return true;
        }

        /// <summary>
        /// Returns the currently loaded main document as RTF. If nothing is loaded, an empty
        /// control is created and its RTF is returned.
        /// </summary>
        public string GetRichText()
        {
            string retStr;
            GetDummyControl().Save(out retStr, StringStreamType.RichTextFormat);
            return retStr;
        }

        /// <summary>
        /// Prints the loaded document to the default printer without showing a dialog. Virtual
        /// printers and print-to-file are refused with an exception.
        /// </summary>
        public bool Print()
        {

            try
            {
                // we have to deactivate all headers and footers,
                // otherwise a print preview and print may differ
                foreach (HeaderFooter  headerfooter in GetDummyControl().HeadersAndFooters)
		        {
		              headerfooter.Deactivate();
		        }
 

                PrintDocument pd = new PrintDocument();
                // StandardPrintController sends pages straight to the printer without showing a
                // progress dialog.
                StandardPrintController ppc = new StandardPrintController();


                // assign a standard print controller to the print document
                pd.PrintController = ppc;

                // The check uses the default printer settings of the new PrintDocument, because no
                // printer is chosen anywhere else.
                if (IsVirtualPrinter(pd.PrinterSettings.PrinterName) || pd.PrinterSettings.PrintToFile)
                {
                    throw new System.Exception("The function doesn't support virtual printers or 'print to file'.");                    
                }

                // print the document (without Windows print dialog)
                GetDummyControl().Print(pd);

                return true;

            }
            catch (System.Exception)
            {
                throw ;
            }
        }

        /// <summary>
        /// Discards the main control and its document. The temp control is not touched here.
        /// </summary>
        public void Close()
        {
            DeleteDummyControl();
        }


        /// <summary>
        /// Finds the next list placeholder at or after nSearchPosition: an open marker such as
        /// "[LIST]" or "[LIST|sep]" followed later by its close marker "[/LIST]". It fills
        /// managedListPlaceholder with the open and close text and with the whole span, anchors
        /// that span with a target, and returns its start. Open markers without a close are
        /// skipped. The method returns -1 when a marker falls outside the valid range.
        /// </summary>
        private int GetNextListPlaceholder(string sStartPlaceholder, string sEndPlaceholder, int nSearchPosition, ref SolroFen_TxManagedListPlaceholder managedListPlaceholder)
        {
            int nPosStart = 0;
            int nPosEnd = 0;


            while (nSearchPosition != -1)
            {
                nSearchPosition = Find(sStartPlaceholder, nSearchPosition, FindOptions.NoMessageBox);
                if (IsValidPosition(nSearchPosition) == false)
                {
                    return -1;
                }
                
                nPosStart = nSearchPosition;

                // The end marker is searched from one past the start marker, so it cannot match at
                // the start marker itself.
                nSearchPosition = Find( sEndPlaceholder, nSearchPosition + 1, FindOptions.NoMessageBox);

                if (IsValidPosition(nSearchPosition) == false)
                {
                    return -1;
                }

                nPosEnd = nSearchPosition;

                GetDummyControl().Selection.Start = nPosStart;
                // The selection covers the whole open placeholder including both markers. Example:
                // "[" at 10 and "]" at 15 select "[LIST]", six characters.
                GetDummyControl().Selection.Length = nPosEnd - nPosStart + sEndPlaceholder.Length;

                string complete_list_placeholder = GetDummyControl().Selection.Text;

                // get inner part
                string listPlaceholderAsTxt = complete_list_placeholder.Substring(sStartPlaceholder.Length, complete_list_placeholder.Length - sStartPlaceholder.Length - sEndPlaceholder.Length);

                // Test for delimiter in listPlaceholder "[LIST|delimiter]" e.g., for adding a line break between list items
                int delimterLength = 0;
                // Example with markers "[" and "]": "[LIST|x]" gives the inner text "LIST|x",
                // which is cut to "LIST". Splitting "[LIST|x]" on "LIST" leaves "|x]" as the last
                // part, so the delimiter length is 3 - 1 = 2.
                if (complete_list_placeholder.Contains("|"))
                {
                    int del = listPlaceholderAsTxt.IndexOf("|");
                    listPlaceholderAsTxt = listPlaceholderAsTxt.Substring(0, del);
                    // Line breaks are trimmed first. TrimEnd with an empty array then trims any
                    // trailing white space.
                    listPlaceholderAsTxt = listPlaceholderAsTxt.TrimEnd(Environment.NewLine.ToCharArray());
                    listPlaceholderAsTxt = listPlaceholderAsTxt.TrimEnd(new char[] { });
                    //delimter length is the length of the last entry after the SplitString minus sEndPlaceholder'
                    delimterLength = complete_list_placeholder.Split(new string[] { listPlaceholderAsTxt }, StringSplitOptions.None).Last().Length- sEndPlaceholder.Length;
                }
                
                // search for close list placeholder
                string sCloseListPlaceholder = sStartPlaceholder + "/" + listPlaceholderAsTxt + sEndPlaceholder;
               
                // The close marker is searched after the end marker of the open placeholder.
                nSearchPosition = Find(sCloseListPlaceholder, nSearchPosition + 1, FindOptions.NoMessageBox);

                if (IsValidPosition(nSearchPosition) == false)
                {
                    // With no close marker, the loop continues from this open placeholder's end
                    // marker, so the next start marker is tried.
                    nSearchPosition = nPosEnd;
                }
                else
                {
                    nPosEnd = nSearchPosition;

                    GetDummyControl().Selection.Start = nPosEnd;
                    // The close marker is the open marker with the delimiter removed and a "/"
                    // added. Example: "[LIST|x]" has 8 characters, minus 2, plus 1 gives 7, the
                    // length of "[/LIST]". "[LIST]" has 6 characters, plus 1 gives 7 as well.
                    GetDummyControl().Selection.Length = complete_list_placeholder.Length - delimterLength + 1;
                    var close_list_placeholder = GetDummyControl().Selection.Text;
                    //Now correct the list placeholder with any additional text before/behind the placeholders
                    GetDummyControl().Selection.Start = nPosStart;
                    GetDummyControl().Selection.Length = nPosEnd - nPosStart + close_list_placeholder.Length;
                    var list_placeholders = GetDummyControl().Selection.Text;
                    // If the selected span does not begin with the open placeholder, its text is
                    // cut to start at the first occurrence of it, and leading line breaks are
                    // removed.
                    if (!list_placeholders.StartsWith(complete_list_placeholder))
                    {
                        list_placeholders = list_placeholders.Substring(list_placeholders.IndexOf(complete_list_placeholder));
                        list_placeholders = list_placeholders.TrimStart(Environment.NewLine.ToCharArray());
                    }

                    // Likewise, the text is cut after the last occurrence of the close
                    // placeholder, and trailing line breaks are removed.
                    if (!list_placeholders.EndsWith(close_list_placeholder))
                    {
                        list_placeholders = list_placeholders.Substring(0, (list_placeholders.LastIndexOf(close_list_placeholder)+ close_list_placeholder.Length));
                        list_placeholders = list_placeholders.TrimEnd(Environment.NewLine.ToCharArray());
                    }

                    managedListPlaceholder.CompleteOpenPlaceholder = complete_list_placeholder;
                    managedListPlaceholder.CompleteClosePlaceholder = close_list_placeholder;
                    managedListPlaceholder.Text = list_placeholders;

                    // The target spans from the open marker to just past the close marker. This
                    // EndPosition is what lets Parse skip the list's contents.
                    SolroFen_DocumentTarget pitDocumentTarget = CreatePitDocumentTarget("pitListPlaceholderTarget", managedListPlaceholder.Text, nPosStart, nPosEnd + close_list_placeholder.Length);
                    managedListPlaceholder.DocumentTarget = pitDocumentTarget;
                    managedListPlaceholder.StartPlaceholder = sStartPlaceholder;
                    managedListPlaceholder.EndPlaceholder = sEndPlaceholder;
                    
                    return managedListPlaceholder.DocumentTarget.StartPosition;
                }
            }

            return (-1);

        }

        /// <summary>
        /// Finds the next single placeholder: the first start marker at or after nSearchPosition
        /// and the first end marker at or after it. Its text includes both markers. StartPosition
        /// is the start marker and EndPosition is the end marker's own position. Example: "[Name]"
        /// at 10 gives the text "[Name]", Start 10 and End 15.
        /// </summary>
        private int GetNextPlaceholder(string sStartPlaceholder, string sEndPlaceholder, int nSearchPosition, ref SolroFen_TxManagedPlaceholder managedPlaceholder)
        {

            int nPosStart = 0;
            int nPosEnd = 0;

            while (nSearchPosition != -1)
            {
                nSearchPosition = Find(sStartPlaceholder, nSearchPosition, FindOptions.NoMessageBox);
                if (IsValidPosition(nSearchPosition) == false)
                {
                    return -1;
                }

                nPosStart = nSearchPosition;
                nSearchPosition = Find(sEndPlaceholder , nSearchPosition, FindOptions.NoMessageBox);
                if (IsValidPosition(nSearchPosition) == false)
                {
                    return -1;
                }

                nPosEnd = nSearchPosition;

                GetDummyControl().Selection.Start = nPosStart;
                GetDummyControl().Selection.Length = nPosEnd - nPosStart + sEndPlaceholder.Length;

                string sPlaceholder = GetDummyControl().Selection.Text;
                int nStartPlaceholderLength = sStartPlaceholder.Length;
                int nEndPlaceholderLength = sEndPlaceholder.Length;

                managedPlaceholder.Text = sPlaceholder;

                // Creating the target inserts it into the main document at this placeholder, which
                // ties the returned object to the document Parse saves.
                SolroFen_DocumentTarget pitDocumentTarget = CreatePitDocumentTarget("pitPlaceholderTarget", managedPlaceholder.Text, nPosStart, nPosEnd);
                managedPlaceholder.DocumentTarget = pitDocumentTarget;
                managedPlaceholder.StartPlaceholder = sStartPlaceholder;
                managedPlaceholder.EndPlaceholder = sEndPlaceholder;

                return managedPlaceholder.DocumentTarget.StartPosition;

            }

            return -1;
        }

        /// <summary>
        /// Selects nLength characters starting 2 before the given target start. It optionally
        /// clears them and then loads sValue into the selection. The format of sValue depends on
        /// eFunctionValueType. Errors are rethrown with the placeholder name appended.
        /// </summary>
        private void ReplacePlaceHolder(int nStart, int nLength, string sPlaceholderName, string sValue, bool bIsRichText, FunctionValueType eFunctionValueType, bool bClearPlaceholder = true)
        {
            try
            {
                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                // A target's Start is always 2 above the selection index of the placeholder's
                // first character. This is the same offset that every caller of
                // GetPositionFromTxTarget subtracts.
                nStart -= 2;
                GetDummyControl().Selection.Start = nStart;
                GetDummyControl().Selection.Length = nLength;

                if (bClearPlaceholder == true)
                {
                    GetDummyControl().Clear();
                }

                // None follows the bIsRichText flag, StandardFunction looks at whether the value
                // starts with an RTF header, and the other two force one format.
                switch (eFunctionValueType)
                {
                    case FunctionValueType.eManaged_None:
                        if (bIsRichText == true)
                        {
                            GetDummyControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetDummyControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_StandardFunction:
                        if (IsRichText(sValue) == true)
                        {
                            GetDummyControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetDummyControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_PlainTextFunction:
                        GetDummyControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        break;

                    case FunctionValueType.eManaged_RichTextFunction:
                        GetDummyControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message.ToString() + "\n\nPlaceholder: '" + sPlaceholderName + "'\n");
            }
        }


        /// <summary>
        /// Loads one list row's RTF into the temp control and replaces a single placeholder in it.
        /// It returns the whole row as RTF. The placeholder's target must be present in that RTF,
        /// because its position is looked up in the temp control by ID.
        /// </summary>
        private string GetReplacedPlaceHolder(string sListPlaceholderAsRtf, SolroFen_TxManagedPlaceholder placeholder, bool bClearPlaceholder, SolroFen_TxManagedSumDescriptor sumDescriptor = null)
        {
            try
            {

                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                // The temp control is reloaded on every call, so each call works on the RTF passed
                // in and not on earlier state.
                GetTempControl().Load(sListPlaceholderAsRtf, StringStreamType.RichTextFormat, ls);


                int nStart = GetPositionFromTxTarget(placeholder.DocumentTarget.TxDocumentTarget.ID, true);

                GetTempControl().Selection.Start = nStart - 2;
                GetTempControl().Selection.Length = placeholder.Text.Length;

                if (bClearPlaceholder)
                {
                    GetTempControl().Clear();
                }

                string sValue = string.Empty;

                // for the first run the value is the sum, second time value contains the placeholder value
                if (sumDescriptor != null && placeholder.CreateSum && !placeholder.IsMissingAttribute)
                {
                    // Placeholders that build a sum show the running subtotal when a sum
                    // descriptor is passed. Example: a subtotal of 1234.5 in an en-US culture is
                    // written as "1,234.5".
                    sValue = ToStringNoTruncation(sumDescriptor.m_fSubTotal);
                }
                else
                {
                    sValue = placeholder.Value;
                }

                switch (placeholder.FunctionValueType)
                {
                    case FunctionValueType.eManaged_None:
                        if (placeholder.IsRichText == true)
                        {
                            GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_StandardFunction:
                        if (IsRichText(sValue) == true)
                        {
                            GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_PlainTextFunction:
                        GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                        break;

                    case FunctionValueType.eManaged_RichTextFunction:
                        GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                        break;
                }


                // The whole temp document is saved, so the result is the complete row with the
                // value in place.
                GetTempControl().SelectAll();

                string sResultText;
                GetTempControl().Selection.Save(out sResultText, StringStreamType.RichTextFormat);


                return sResultText;
            }           
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message.ToString() + "\n\nPlaceholder: '" + placeholder.Text + "'\n");
            }
        }

        /// <summary>
        /// Replaces every placeholder of one list row in the temp control and returns the filled
        /// row as RTF. Each placeholder is found through its own target ID in the row's RTF, and
        /// the values are loaded one after another into the same temp document.
        /// </summary>
        private string GetReplacedPlaceHolder(string sListPlaceholderAsRtf, List<SolroFen_TxManagedPlaceholder> listPlaceholder, bool bClearPlaceholder, SolroFen_TxManagedSumDescriptor sumDescriptor = null)
        {
            try
            {

                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                GetTempControl().Load(sListPlaceholderAsRtf, StringStreamType.RichTextFormat, ls);

                foreach (SolroFen_TxManagedPlaceholder placeholder in listPlaceholder)
                {
                    // Remembered so that the catch block can report which placeholder failed.
                    m_tmpPlaceholderBase = placeholder;

                    int nStart = GetPositionFromTxTarget(placeholder.DocumentTarget.TxDocumentTarget.ID, true);

                    // The position is read again for each placeholder, so a value inserted earlier
                    // in the row does not shift the next selection.
                    GetTempControl().Selection.Start = nStart - 2;
                    GetTempControl().Selection.Length = placeholder.Text.Length;

                    if (bClearPlaceholder)
                    {
                        GetTempControl().Clear();
                    }

                    string sValue = string.Empty;

                    // for the first run the value is the sum, second time value contains the placeholder value
                    if (sumDescriptor != null && placeholder.CreateSum && !placeholder.IsMissingAttribute)
                    {
                        sValue = ToStringNoTruncation(sumDescriptor.m_fSubTotal);
                    }
                    else
                    {
                        sValue = placeholder.Value;
                    }

                    switch (placeholder.FunctionValueType)
                    {
                        case FunctionValueType.eManaged_None:
                            if (placeholder.IsRichText == true)
                            {
                                GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                            }
                            else
                            {
                                GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                            }
                            break;

                        case FunctionValueType.eManaged_StandardFunction:
                            if (IsRichText(sValue) == true)
                            {
                                GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                            }
                            else
                            {
                                GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                            }
                            break;

                        case FunctionValueType.eManaged_PlainTextFunction:
                            GetTempControl().Selection.Load(sValue, StringStreamType.PlainText, ls);
                            break;

                        case FunctionValueType.eManaged_RichTextFunction:
                            GetTempControl().Selection.Load(sValue, StringStreamType.RichTextFormat, ls);
                            break;
                    }
                    
                }

                GetTempControl().SelectAll();

                string sResultText;
                GetTempControl().Selection.Save(out sResultText, StringStreamType.RichTextFormat);

                // Cleared on success as well, so a later error without a current placeholder is
                // not reported under a stale name.
                m_tmpPlaceholderBase = null;
                return sResultText;
            }
            catch (System.Exception ex)
            {
                string sError = string.Empty;

                if (m_tmpPlaceholderBase != null)
                {
                    sError = ex.Message.ToString() + "\n\nPlaceholder: '" + m_tmpPlaceholderBase.Text + "'\n";
                }
                else
                {
                    sError = ex.Message.ToString();
                }

                m_tmpPlaceholderBase = null;

                throw new System.Exception(sError);
            }
        }

        /// <summary>
        /// Replaces one single placeholder in the main document. The placeholder is found through
        /// its live target, its text is selected, optionally cleared, and its value is loaded in
        /// the format that FunctionValueType and IsRichText decide.
        /// </summary>
        private void ReplacePlaceHolder(SolroFen_TxManagedPlaceholder placeholder, bool bClearPlaceholder = true)
        {
            try
            {
                LoadSettings ls = new LoadSettings();
                ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

                int nStart = GetPositionFromTxTarget(placeholder.DocumentTarget.TxDocumentTarget.ID);
                int nLength = placeholder.Text.Length;

                // The same offset of 2 converts the target's Start into the selection start of the
                // placeholder text.
                nStart -= 2;
                GetDummyControl().Selection.Start = nStart;
                GetDummyControl().Selection.Length = nLength;

                nStart = GetPositionFromTxTarget(placeholder.DocumentTarget.TxDocumentTarget.ID);
                nLength = placeholder.Text.Length;

                nStart -= 2;
                GetDummyControl().Selection.Start = nStart;
                GetDummyControl().Selection.Length = nLength;


                if (bClearPlaceholder == true)
                {
                    GetDummyControl().Clear();
                }

                // Unlike the temp-control overloads, StandardFunction here uses the placeholder's
                // IsRichText flag rather than inspecting the value.
                switch (placeholder.FunctionValueType)
                {
                    case FunctionValueType.eManaged_None:
                        if (placeholder.IsRichText == true)
                        {
                            GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_StandardFunction:
                        if (placeholder.IsRichText == true)
                        {
                            GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.RichTextFormat, ls);
                        }
                        else
                        {
                            GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.PlainText, ls);
                        }
                        break;

                    case FunctionValueType.eManaged_PlainTextFunction:
                        GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.PlainText, ls);
                        break;

                    case FunctionValueType.eManaged_RichTextFunction:
                        GetDummyControl().Selection.Load(placeholder.Value, StringStreamType.RichTextFormat, ls);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message.ToString() + "\n\nPlaceholder: '" + placeholder.Text + "'\n");
            }

        }

        /// <summary>
        /// Only the exact prefix {\rtf1 counts as RTF. Leading white space or any other header
        /// makes the value plain text.
        /// </summary>
        private bool IsRichText(string sText)
        {
            if (sText.StartsWith("{\\rtf1") == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces a list that has nothing to repeat with the list's Value as plain text. Nothing
        /// happens if the list's target is no longer in the document.
        /// </summary>
        private void ReplaceEmptyListPlaceHolder(SolroFen_TxManagedListPlaceholder listPlaceholder)
        {

            int nStart = GetPositionFromTxTarget(listPlaceholder.DocumentTarget.TxDocumentTarget.ID);
            int nLength = listPlaceholder.DocumentTarget.EndPosition - listPlaceholder.DocumentTarget.StartPosition;

            if (nStart > -1)
            {
                // The last argument clears the selection only for lists inside table cells.
                // Otherwise loading the value overwrites the selection.
                ReplacePlaceHolder(nStart, nLength, listPlaceholder.Text, listPlaceholder.Value, false, FunctionValueType.eManaged_None, listPlaceholder.IsInTableCell);
            }

        }

        /// <summary>
        /// Like ReplaceEmptyListPlaceHolder, but always clears the span first and does not check
        /// whether the target exists.
        /// </summary>
        private void ReplaceInvalidListPlaceHolder(SolroFen_TxManagedListPlaceholder listPlaceholder)
        {
            int nStart = GetPositionFromTxTarget(listPlaceholder.DocumentTarget.TxDocumentTarget.ID);
            int nLength = listPlaceholder.DocumentTarget.EndPosition - listPlaceholder.DocumentTarget.StartPosition;
            ReplacePlaceHolder(nStart, nLength, listPlaceholder.Text, listPlaceholder.Value, false, FunctionValueType.eManaged_None, true);
        }


        /// <summary>
        /// Expands one list placeholder in the main document. The row template is taken from the
        /// list's span, and the data is split into rows of SubPlaceholders entries. The template is
        /// inserted once per row, and the values are filled in. When sum placeholders exist, each
        /// row is filled in the temp control and page, sub and grand totals are emitted. Nested
        /// lists are handled by recursion, except on the sum path.
        /// </summary>
        private void ReplaceListPlaceHolder(SolroFen_TxManagedListPlaceholder listPlaceholder, int nStartPosition = 0)
        {
            bool bNeedToManageSum = false;
            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;

            // This must run while the list's target still exists, because the template's position
            // is read from it. The target is removed further down.
            string sListPlaceholderAsRtf = GetContentFromListPlaceholder(ref listPlaceholder, nStartPosition);
           
            string sRtfPageTotalSum = string.Empty;

            bool bHasPageTotalSum = false;
            bool bHasTotalSum = false;
            bool bHasSubtotalSum = false;
            int nLength = listPlaceholder.DocumentTarget.EndPosition - listPlaceholder.DocumentTarget.StartPosition;
            int nStart = GetPositionFromTxTarget(listPlaceholder.DocumentTarget.TxDocumentTarget.ID) - 2;

            // Lists that span table cells may have had their length extended to the end of the row
            // by GetContentFromListPlaceholder. That extended length is used here.
            if(listPlaceholder.IsInTableCell && listPlaceholder.DocumentTarget.CustomizedLength > -1)
            {
                nLength = listPlaceholder.DocumentTarget.CustomizedLength;
            }
            // The whole list span is selected. Later row insertions load into this selection.
            GetDummyControl().Select(nStart, nLength);

            if (listPlaceholder.IsInvalidList ==true )
            {
                ReplaceInvalidListPlaceHolder(listPlaceholder);
                return;
            }


            // With no sub placeholders or no data, lists in table cells keep only the text
            // recorded before and behind them. Other lists fall back to their Value.
            if (listPlaceholder.SubPlaceHolderBaseList == null || listPlaceholder.IsEmptyList == true || listPlaceholder.SubPlaceholders == 0)
            {
                 if (listPlaceholder.IsInTableCell)
                {
                    ClearSelection();

                    if (!listPlaceholder.TextBefore.Equals(string.Empty))
                    {
                        GetDummyControl().Selection.Load(listPlaceholder.TextBefore, StringStreamType.RichTextFormat, ls);
                    }

                    if (!listPlaceholder.TextBehind.Equals(string.Empty))
                    {
                        GetDummyControl().Selection.Load(listPlaceholder.TextBehind, StringStreamType.RichTextFormat, ls);
                    }                    
                }
                else
                {                   
                    ReplaceEmptyListPlaceHolder(listPlaceholder);
                }

                return;
            }

            int nSubPlaceholder = listPlaceholder.SubPlaceholders;
            // Example: 12 sub placeholder entries with 3 per row give 4 rows. A SubPlaceholders
            // value of 0 never reaches this point, because of the return above.
            int nDataRangeCounter = listPlaceholder.SubPlaceHolderBaseList.Count / nSubPlaceholder;

            //remove documenttarget because textframes have a shadow which creates an documenttarget in index "0" like [LIST][LIST][/LIST][/LIST]
            //test with nesting [EL][EL][EL]5*3*2[/EL][/EL][/EL] [/EL]
            GetDummyControl().DocumentTargets.Remove(GetDummyControl().DocumentTargets.GetItem(listPlaceholder.DocumentTarget.TxDocumentTarget.ID));

            // Sums are set up only when the list has sum blocks. The three flags record which
            // kinds of total appear.
            if (listPlaceholder.SumPlaceHolderList != null && listPlaceholder.SumPlaceHolderList.Count > 0)
            {
                listPlaceholder.InitSum();
                bNeedToManageSum = true;

                bHasPageTotalSum = listPlaceholder.HasSumType(SumType.eManaged_Sum_PageTotal);
                bHasTotalSum = listPlaceholder.HasSumType(SumType.eManaged_Sum_Total);
                bHasSubtotalSum = listPlaceholder.HasSumType(SumType.eManaged_Sum_SubTotal);
            }

            // The page of the input position at the start. A page change from here triggers
            // emitting the page totals.
            int nPageOfListStart = GetDummyControl().InputPosition.Page;
            int nLinesLastLoop = GetDummyControl().InputPosition.Page;
            int nPageIncrement = GetDummyControl().InputPosition.Page;
            int n = 0;

            // Rows are numbered from 1 so that the first and last row can be recognised for
            // table-cell handling.
            for (int i = 1; i <= nDataRangeCounter; i++)
            {
                // handle tables and table cells

                if (listPlaceholder.IsInTableCell == true)
                {
                    // In table-cell mode, only the surrounding text is written for the first and
                    // the last row. Their row template is not inserted by this loop.
                    if (i == 1 || i == nDataRangeCounter)
                    {
                        if (i == 1)
                        {
                            ClearSelection();
                        }

                        if (i == 1 && i< nDataRangeCounter)
                        {
                            GetDummyControl().Selection.Load(listPlaceholder.TextBefore, StringStreamType.RichTextFormat, ls);
                        }

                        // A single-row list in a table cell gets the text recorded from before and
                        // behind the list in one go.
                        if (i == 1 && i == nDataRangeCounter)
                        {
                            GetDummyControl().Selection.Load(listPlaceholder.TextBeforeAndBehind, StringStreamType.RichTextFormat, ls);
                        }

                        if (i > 1 && i == nDataRangeCounter)
                        {
                            GetDummyControl().Selection.Load(listPlaceholder.TextBehind, StringStreamType.RichTextFormat, ls);
                        }

                        continue;
                    }                    
                }






                // The sum path fills each row in the temp control first. The filled row is needed
                // to tell whether it would spill onto a new page before it is written to the main
                // document.
                if (bNeedToManageSum == true)
                {

                    string sRtf = string.Empty;
                    List<SolroFen_TxManagedPlaceholder> managedPlaceholderList = new List<SolroFen_TxManagedPlaceholder>();
                    List<SolroFen_TxManagedListPlaceholder> managedListPlaceholderList = new List<SolroFen_TxManagedListPlaceholder>();
                    // n runs across all rows, so row i takes entries (i-1)*k+1 to i*k. Example:
                    // with k = 3, row 2 uses entries 4 to 6. n advances only for rows that are
                    // actually processed.
                    for (int j = 1; j <= nSubPlaceholder; j++)
                    {
                        if (string.IsNullOrEmpty(sRtf) == true)
                        {
                            sRtf = sListPlaceholderAsRtf;
                        }

                        n++;

                        SolroFen_TxManagedPlaceholderBase managedPlaceholderBase = listPlaceholder.SubPlaceHolderBaseList.ElementAt(n-1);
                        // The sum path cannot handle a list nested inside a list, so it throws
                        // instead of recursing.
                        if (managedPlaceholderBase.GetType() == listPlaceholder.GetType())
                        {
                            throw new System.Exception("Documents with nested entitylists (EL in EL) are not supported in this version to calculate a sum.\n");
                        }
                        SolroFen_TxManagedPlaceholder placeholder = managedPlaceholderBase as SolroFen_TxManagedPlaceholder;
                        managedPlaceholderList.Add(placeholder);                       
                    }       

                    //get the text of the listPlaceholder as RTF

                    sRtf = GetReplacedPlaceHolder(sRtf, managedPlaceholderList, false, null);

                    string sCurrentTextAsRtf;
                    // The current selection of the main document is copied into the temp control,
                    // and the selection offsets are mirrored there.
                    GetDummyControl().Selection.Save(out sCurrentTextAsRtf, StringStreamType.RichTextFormat);
                    
                    GetTempControl().Load(sCurrentTextAsRtf, StringStreamType.RichTextFormat, ls);
                    GetTempControl().Selection.Start = GetDummyControl().Selection.Start;
                    GetTempControl().Selection.Length = GetDummyControl().Selection.Length;


                    
                    // The filled row is tried out in the temp control, so the main document stays
                    // untouched until the page check is done.
                    GetTempControl().Selection.Load(sRtf, StringStreamType.RichTextFormat, ls);
                    if (bHasPageTotalSum == true && bHasSubtotalSum == true)
                    {
                        if (string.IsNullOrEmpty(sRtfPageTotalSum) == true)
                        {
                            // GetSumPlaceHolderAsRichtext moves the main selection, so it is saved
                            // beforehand and restored afterwards. The page-total block is fetched
                            // once and then reused for later rows.
                            TXTextControl.Selection sel = GetDummyControl().Selection;
                            sRtfPageTotalSum = GetSumPlaceHolderAsRichtext(ref listPlaceholder, SumType.eManaged_Sum_PageTotal);
                            GetDummyControl().Select(sel.Start, sel.Length);
                            

                        }
                        // The pending page-total block is inserted after the row, so the page
                        // check also accounts for the space it would take.
                        GetTempControl().Selection.Load(sRtfPageTotalSum, StringStreamType.RichTextFormat, ls);
                    }
                       

                   nLinesLastLoop = GetTempControl().InputPosition.Page;

                    // If the trial ends on a later page than the current page, the page total and
                    // the subtotal are written before this row, and the page total is reset to
                    // zero.
                    if (nLinesLastLoop > nPageOfListStart)
                    {
                        int nSelectionStart = GetDummyControl().Selection.Start;
                        nLength = GetDummyControl().Selection.Length;

                        if (bHasPageTotalSum == true)
                        {
                            ReplaceSumPlaceHolder(ref listPlaceholder, GetDummyControl().Selection, SumType.eManaged_Sum_PageTotal, ls);
                            listPlaceholder.SetSumDescriptorZero(SumType.eManaged_Sum_PageTotal);
                        }


                        if (bHasSubtotalSum == true)
                        {
                            ReplaceSumPlaceHolder(ref listPlaceholder, GetDummyControl().Selection, SumType.eManaged_Sum_SubTotal, ls);
                        }

                        int np = GetDummyControl().Selection.Start;

                        // The input position is moved back to the selection start, so the row is
                        // inserted after the sum blocks that were just written.
                        GetDummyControl().InputPosition = new InputPosition(np);


                        nPageOfListStart = nLinesLastLoop;
                    }

                    foreach (SolroFen_TxManagedPlaceholder placeholder in managedPlaceholderList)
                    {
                        // Values are added after the page check, so the row that starts a new page
                        // counts towards that page's total. Example: with page 1 at 100 and a row
                        // of 20 moving to page 2, page 1 shows 100 and page 2 starts at 20.
                        if ((placeholder.CreateSum == true) || listPlaceholder.IsSumAttribute(placeholder))
                        {
                            listPlaceholder.AddSumValueFromPlaceholder(placeholder, SumType.eManaged_Sum_Total);
                            listPlaceholder.AddSumValueFromPlaceholder(placeholder, SumType.eManaged_Sum_PageTotal);
                            listPlaceholder.AddSumValueFromPlaceholder(placeholder, SumType.eManaged_Sum_SubTotal);
                        }
                    }

                    // Only now is the filled row written to the main document, and the page of its
                    // end becomes the page to compare against next.
                    GetDummyControl().Selection.Load(sRtf, StringStreamType.RichTextFormat, ls); 
                    nPageOfListStart = GetDummyControl().InputPosition.Page;
                }
                else
                {
                    // Without sums, the unfilled template is inserted once per row. The
                    // placeholders in the inserted copies are filled by the loop below.
                    GetDummyControl().Selection.Load(sListPlaceholderAsRtf, StringStreamType.RichTextFormat , ls);
                }
            }

            // After the last row, the final page total and the grand total are written.
            if (bNeedToManageSum == true)
            {
                if (bHasPageTotalSum == true)
                {
                    ReplaceSumPlaceHolder(ref listPlaceholder, GetDummyControl().Selection, SumType.eManaged_Sum_PageTotal, ls);
                }

                if (bHasTotalSum == true)
                {
                    ReplaceSumPlaceHolder(ref listPlaceholder, GetDummyControl().Selection, SumType.eManaged_Sum_Total, ls);
                }
            }
            else
            {
                // Nested lists are expanded recursively, starting at their own target position.
                // Single placeholders are replaced in place through their targets.
                foreach (SolroFen_TxManagedPlaceholderBase managedPlaceholderBase in listPlaceholder.SubPlaceHolderBaseList)
                {
                    if (managedPlaceholderBase.GetType() == listPlaceholder.GetType())
                    {
                        ReplaceListPlaceHolder(managedPlaceholderBase as SolroFen_TxManagedListPlaceholder, GetPositionFromTxTarget(managedPlaceholderBase.DocumentTarget.TxDocumentTarget.ID));
                    }
                    else
                    {
                        SolroFen_TxManagedPlaceholder placeHolder = managedPlaceholderBase as SolroFen_TxManagedPlaceholder;

                        if (placeHolder != null)
                        {
                            ReplacePlaceHolder(placeHolder, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the row template of a list as RTF. Normally this is the text between the open
        /// and the close marker. When the list crosses table cells, it is the whole span after
        /// GetCustomizedPlaceholderContent has split it, and IsInTableCell and CustomizedLength are
        /// set. Example: "[LIST]a[/LIST]" has a span of 14, an open part of 6 and a close part of
        /// 7, which leaves a content length of 1.
        /// </summary>
        private string GetContentFromListPlaceholder(ref SolroFen_TxManagedListPlaceholder listPlaceholder, int nStartPosition)
        {
            string sResult = string.Empty;

            if (nStartPosition >= 2)
            {
                nStartPosition = nStartPosition -2;
            }

            int nPhStart = GetPositionFromTxTarget(listPlaceholder.DocumentTarget.TxDocumentTarget.ID) - 2;
            int nContentStart = nPhStart + listPlaceholder.CompleteOpenPlaceholder.Length;
            int nLength = listPlaceholder.DocumentTarget.EndPosition - listPlaceholder.DocumentTarget.StartPosition;
            int nContentLength = nLength - listPlaceholder.CompleteClosePlaceholder.Length - listPlaceholder.CompleteOpenPlaceholder.Length;

            bool bUseTempControl = false;

            // Test if start list placeholder is in a table cell
            Table tableA = null;
            Table tableB = null;
            // The cell number is 1-based in enumeration order, or -1 when the position is not in
            // any table.
            int nNumberInTableStart = GetTableCellNumberFromPosition(nPhStart, bUseTempControl, out tableA);

            // Test if end list placeholder is in the same table cell
            int nNumberInTableEnd = GetTableCellNumberFromPosition(nContentStart + nContentLength, bUseTempControl, out tableB);

            bool bListPhInTableCell = true;
            bool bListStartsAtPositionZeroInCell = false;
  
            // Both ends count as being in the same table when selecting either table gives the
            // same selection start.
            if(tableA != null && tableB != null)
            {
                tableA.Select();
                int nStartCellPosA = GetDummyControl().Selection.Start;
                tableB.Select();
                int nStartCellPosB = GetDummyControl().Selection.Start;

                if(nStartCellPosA ==nStartCellPosB)
                {
                    bListStartsAtPositionZeroInCell = true;
                }
            }
            




            // The list counts as lying inside a single cell only when both ends are in the same
            // cell of the same table.
            if (nNumberInTableStart != nNumberInTableEnd || bListStartsAtPositionZeroInCell == false)
            {
                bListPhInTableCell = false;
            }


            // First try: List placeholder is in table and not in the same table cell
            if ((nNumberInTableStart > -1 || nNumberInTableEnd > -1) && bListPhInTableCell == false)
            {
                // Either end lying in a table without the list being confined to one cell marks
                // the list as spanning cells.
                listPlaceholder.IsInTableCell = true;

                // customize placeholder length
                if (tableB != null)
                {
                    // If the close marker's cell is not the last cell in its row, the span is
                    // extended to the end of that last cell. Example: a span starting at 40 and a
                    // last cell with Start 70 and Length 8 give a length of 70 + 8 - 40 = 38.
                    int epos = nPhStart + nLength - 1;
                    GetDummyControl().InputPosition = new InputPosition(epos);
                    TableCell tableCell =tableB.Cells.GetItem();

                    if (tableCell != null)
                    {
                        TableCell tableCellMax = GetLastTableCellInRow(tableB, tableCell.Row, bUseTempControl);
                        if (tableCellMax != null)
                        {
                            if (tableCell.Position != tableCellMax.Position)
                            {
                                nLength = tableCellMax.Start + tableCellMax.Length - nPhStart;
                                listPlaceholder.DocumentTarget.CustomizedLength = nLength;
                            }
                        }
                    } 
                }              
                


                // Here the markers are kept in the saved span, because
                // GetCustomizedPlaceholderContent needs them to split off the text before and
                // behind the list.
                GetDummyControl().Select(nPhStart, nLength);
                GetDummyControl().Selection.Save(out sResult, StringStreamType.RichTextFormat);

                sResult = GetCustomizedPlaceholderContent(sResult, ref listPlaceholder);
            }
            else
            {
                // The plain case saves only the text between the markers, which becomes the row
                // template.
                GetDummyControl().Select(nContentStart, nContentLength);
                GetDummyControl().Selection.Save(out sResult, StringStreamType.RichTextFormat);
            }


            // Fix issue if nothing is before list placeholder and line breaks 
            // will be removed
            if (listPlaceholder.RemoveLineBreak == true)
            {
                // The content is reloaded in the temp control so that its first and last lines can
                // be inspected.
                GetTempControl().Load(sResult, StringStreamType.RichTextFormat);
          

                int nLine = 1;

                TXTextControl.Line firstLine = null;
                TXTextControl.Line lastLine = null;

                // Only the first and the last line are kept while enumerating all lines.
                foreach(TXTextControl.Line line in GetTempControl().Lines)
                {
                    if(nLine == 1)
                    {
                        firstLine = line;
                    }

                    lastLine = line;
                    nLine++;
                }            

                // When there is more than one line and the last line is only a line break, that
                // break is deleted. If the last line is empty, the backspace character is written
                // at its start outside any text field.
                if(lastLine != null && lastLine != firstLine)
                {
                    if(lastLine.Text == "\r\n")
                    {
                        GetTempControl().Selection.Start = lastLine.Start - 1 + lastLine.Length - 2;
                        GetTempControl().Selection.Length = 2;
                        GetTempControl().Selection.Text = "";
                    }
                    else if(lastLine.Text == "")
                    {
                        GetTempControl().InputPosition = new InputPosition(lastLine.Start, TextFieldPosition.OutsideTextField);                    
                        GetTempControl().Selection.Text = "\b";
                    }
                 }

              

                // A blank first line is cleared at position 0, so that the content does not begin
                // with an empty line.
                if (firstLine != null)
                {
                   // There is nothing before list placeholder
                   if (firstLine.Text == "\r\n" || (firstLine.Text == ""))
                    {
                        GetTempControl().Select(0,0);
                        GetTempControl().Clear();
                     }
                }

                // The selection is saved and the temp control is discarded afterwards.
                GetTempControl().Selection.Save(out sResult, StringStreamType.RichTextFormat);
                DeleteTempControl();
            }
       
          

            return sResult;
        }

        /// <summary>
        /// Splits a list that spans table cells into its pieces. The open and close markers are
        /// removed. The row template is returned, and the surrounding text is stored in TextBefore,
        /// TextBehind and TextBeforeAndBehind. Cells to the right of the close marker in the same
        /// row are captured and removed first. They are added back to TextBehind when the list has
        /// rows.
        /// </summary>
        private string GetCustomizedPlaceholderContent(string sText, ref SolroFen_TxManagedListPlaceholder listPlaceholder)
        {
            bool useHelper = true;
            LoadSettings ls = new LoadSettings();
            ls.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
            GetTempControl().Load(sText, StringStreamType.RichTextFormat, ls);

            string sTextBefore_inTable = string.Empty;
            string sTextBefore = string.Empty;
            string sTextBehind = string.Empty;
            string sTextBehind_inTable = string.Empty;
            string sResultBeforeAndBehind = string.Empty;

            // fix positions after cleanup
            int nTargetStart = GetPositionFromTxTarget(listPlaceholder.DocumentTarget.TxDocumentTarget.ID, useHelper) - 2;
           
            
            int nTargetLength = listPlaceholder.DocumentTarget.EndPosition - listPlaceholder.DocumentTarget.StartPosition;
            int nTargetEnd = nTargetStart + nTargetLength ;
            int nTargetClosingStart = nTargetEnd - listPlaceholder.CompleteClosePlaceholder.Length;

            int nTableCellMax = 0;
            Table innerTable = null;
            // Locates the table cell that holds the close marker, using positions within the temp
            // control.
            int nTargetCellNumber = GetTableCellNumberFromPosition(nTargetClosingStart, useHelper, out innerTable);
   
            TableCell innerTableCell = null;

            List<TableCell> innerTableCellList = null;
            List<string> innerTableCellRtfTextList = null;
            bool bAddInnerTable = false;
            // Cells after the close marker's cell in the same row are saved as RTF one by one and
            // then removed, so they are not repeated with each row.
            if (innerTable != null)
            {              
                GetTempControl().InputPosition = new InputPosition(nTargetClosingStart);
                innerTableCell = innerTable.Cells.GetItem();
    
                if(innerTableCell != null)
                {                    
                    innerTableCellList = GetTableCellsInRowBehindPosition(innerTable, innerTableCell.Row, innerTableCell.Position, useHelper);
                    innerTableCellRtfTextList = GetRichtTextFromTableCells(innerTableCellList, useHelper);        

                    if(innerTableCellRtfTextList != null && innerTableCellRtfTextList.Count > 0)
                    {
                        bAddInnerTable = true;
                        foreach (TableCell cell in innerTableCellList)
                        {
                            cell.Select();
                            GetTempControl().Tables.GetItem().Cells.Remove();                          
                        }
                        
                    }
                }
            }




            // Re-reads the cell at the close marker after the removals above.
            if (nTargetCellNumber != -1)
            {
                GetTempControl().InputPosition = new InputPosition(nTargetClosingStart);
                innerTableCell = innerTable.Cells.GetItem();             
            }

            // delete close list placeholder           
            GetTempControl().Select(nTargetClosingStart, nTargetEnd - nTargetClosingStart);
            // The close marker is deleted before the open marker, so that nTargetStart stays valid
            // for the second deletion.
            GetTempControl().Selection.Text = "";

            
            // delete open list placeholder
            GetTempControl().Select(nTargetStart, listPlaceholder.CompleteOpenPlaceholder.Length);
            GetTempControl().Selection.Text = "";

            // get  text in table cell before and after list placeholders
            GetTempControl().SelectAll();
            // With both markers gone, the whole document is saved. This version later supplies the
            // combined before-and-behind text and the in-cell text.
            GetTempControl().Selection.Save(out sTextBehind_inTable, StringStreamType.RichTextFormat);

            // get  text in document before and after list placeholders
            GetTempControl().Select(0, nTargetStart);
            // Text before the list is saved only if any exists, and it is then deleted, which
            // leaves the rest as TextBehind.
            if (nTargetStart > 0)
            {
                 GetTempControl().Selection.Save(out sTextBefore, StringStreamType.RichTextFormat);
            }
            
            GetTempControl().Selection.Text = "";
            GetTempControl().Save(out sTextBehind , StringStreamType.RichTextFormat);


            // get only sTextBeforeTable
            GetTempControl().Load(sTextBehind_inTable, StringStreamType.RichTextFormat, ls);            

            // The end of the close marker's cell is used as the upper bound of the in-cell text
            // behind the list.
            if (innerTableCell != null)
            {
                nTableCellMax = innerTableCell.Start - 1 + innerTableCell.Length;
            }

            nTargetLength = nTargetEnd- nTargetLength;
            // Shifts the end of the list back by both marker lengths to match the document after
            // the markers were deleted.
            nTargetEnd = nTargetEnd - listPlaceholder.CompleteOpenPlaceholder.Length - listPlaceholder.CompleteClosePlaceholder.Length;
            GetTempControl().Select(nTargetEnd,nTableCellMax - nTargetEnd);

            // In-cell text behind the list is saved only when the range is positive. It is then
            // removed to give the combined before-and-behind text.
            if ((nTableCellMax - nTargetEnd) > 0)
            {
                GetTempControl().Selection.Save(out sTextBefore_inTable, StringStreamType.RichTextFormat);
            }           
            GetTempControl().Selection.Text = "";
            GetTempControl().Save(out sResultBeforeAndBehind, StringStreamType.RichTextFormat);


            // get text in placeholder
            GetTempControl().Select(0,nTargetStart);
            // Deleting everything before the list leaves just the row template, which is the
            // return value.
            GetTempControl().Selection.Text = "";
            GetTempControl().Save(out sText , StringStreamType.RichTextFormat);

            // if list placeholders are in table and have no sublist belongs, save before text for working with SubPlaceHolders
            if (listPlaceholder.SubPlaceHolderBaseList == null || listPlaceholder.IsEmptyList == true || listPlaceholder.SubPlaceholders == 0)
            {
                // A list without rows keeps only the text before it and the in-cell text behind
                // it, which ReplaceListPlaceHolder writes in place of the list.
                listPlaceholder.TextBefore = sTextBefore;
                listPlaceholder.TextBehind = sTextBefore_inTable;

            }
            else
            {
                // The captured cells are appended again as columns to the right of TextBehind, one
                // column per cell, in their original order.
                if (bAddInnerTable == true)
                {
                    GetTempControl().Load(sTextBehind, StringStreamType.RichTextFormat, ls);
                    foreach (string sTableRowText in innerTableCellRtfTextList)
                    {
                        GetTempControl().SelectAll();
                        GetTempControl().InputPosition = new InputPosition(GetTempControl().Selection.Length-1);
                        GetTempControl().Tables.GetItem().Columns.Add(TableAddPosition.Right);
                        GetTempControl().Selection.Load(sTableRowText, StringStreamType.RichTextFormat);
                    }
                    GetTempControl().Save(out sTextBehind, StringStreamType.RichTextFormat);

                }             

                listPlaceholder.TextBefore = sResultBeforeAndBehind;
                listPlaceholder.TextBehind = sTextBehind;

                listPlaceholder.TextBeforeAndBehind = sTextBehind_inTable;
            }
            DeleteTempControl();
            return sText;
            
        }


        /// <summary>
        /// Walks every placeholder target in the main document and assigns it to the placeholder
        /// object with the same ID, marking that object initialized. It then recurses into sub
        /// lists. A nonzero nNumberInDataSet limits matching to the first that many entries, which
        /// is how the recursion restricts a list to its one-row template.
        /// </summary>
        private void InitTxDocumentTargets(ref List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList, int nNumberInDataSet = 0)
        {
            foreach (DocumentTarget documentTarget in GetDummyControl().DocumentTargets)
            {
                if (documentTarget.Name.StartsWith("pitPlaceholderTarget,") == true || documentTarget.Name.StartsWith("pitListPlaceholderTarget,") == true)
                {
                    int nPosition = 0;

                    foreach (SolroFen_TxManagedPlaceholderBase managedPlaceholderBase in managedPlaceholderBaseList)
                    {
                        nPosition++;

                        // Example: with nNumberInDataSet = 3, the loop stops on the fourth entry,
                        // so only entries 1 to 3 can be bound.
                        if (nNumberInDataSet < nPosition && nNumberInDataSet != 0)
                        {
                            break;
                        }

                        int id = documentTarget.ID;
                        if (id.Equals(managedPlaceholderBase.DocumentTarget.TxDocumentTarget.ID))
                        {
                            managedPlaceholderBase.DocumentTarget.TxDocumentTarget = documentTarget;
                            managedPlaceholderBase.DocumentTarget.IsInitialized = true;
                            if (managedPlaceholderBase.SubPlaceHolderBaseList != null)
                            {
                                List<SolroFen_TxManagedPlaceholderBase> subList = managedPlaceholderBase.SubPlaceHolderBaseList;
                                // Sub lists are processed with the list's SubPlaceholders count as
                                // the limit, and the possibly modified list is stored back.
                                InitTxDocumentTargets(ref subList, managedPlaceholderBase.SubPlaceholders);
                                managedPlaceholderBase.SubPlaceHolderBaseList = subList;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Finds the nPosition-th initialized placeholder, counting top-level entries and one level
        /// of sub-list entries in order. It gives that placeholder the supplied target under a
        /// fresh ID. Returns false when fewer initialized placeholders exist.
        /// </summary>
        private bool RefreshTxDocumentTargets(ref List<SolroFen_TxManagedPlaceholderBase> managedPlaceholderBaseList, DocumentTarget target, int nPosition)
        {
            int nTempPosition = 0;
            SolroFen_TxManagedPlaceholderBase managedPlaceholderBase = null;


            foreach (SolroFen_TxManagedPlaceholderBase _managedPlaceholderBase in managedPlaceholderBaseList)
            {
                if (_managedPlaceholderBase.DocumentTarget.IsInitialized == true)
                {
                    nTempPosition++;
                }

                if (nTempPosition == nPosition)
                {
                    managedPlaceholderBase = _managedPlaceholderBase;
                    break;
                }
                else
                {
                    if (_managedPlaceholderBase.SubPlaceholders > 0)
                    {
                        for (int i = 1; i <= _managedPlaceholderBase.SubPlaceHolderBaseList.Count; i++)
                        {                            
                            if (_managedPlaceholderBase.SubPlaceHolderBaseList[i - 1].DocumentTarget.IsInitialized == true)
                            {
                                nTempPosition++;
                            }

                            if (nTempPosition == nPosition)
                            {
                                managedPlaceholderBase = _managedPlaceholderBase.SubPlaceHolderBaseList[i - 1];
                                break;
                            }
                        }
                    }

                    if (managedPlaceholderBase != null)
                    {
                        break;
                    }
                }

            }

            if (managedPlaceholderBase == null)
            {
                return false;
            }

            // The fresh ID comes from GetTxTargetId, so it is higher than every ID present in the
            // main document.
            target.ID = GetTxTargetId();
            managedPlaceholderBase.DocumentTarget.TxDocumentTarget = target;
            managedPlaceholderBase.DocumentTarget.IsInitialized = true;

            return true;
        }


        /// <summary>
        /// Shows one message box that lists the ID, name and start of every target in the main
        /// document.
        /// </summary>
        private void ShowDocumentTargets()
        {
            string sTextIdStart = string.Empty;

            foreach (DocumentTarget target in GetDummyControl().DocumentTargets)
            {
                sTextIdStart +=  "ID: " + target.ID + " | Name: " + target.Name + " | Start: " + target.Start.ToString() + "\n";
            }


            MessageBox.Show(sTextIdStart);


        }


        /// <summary>
        /// Returns the Start of the target with this ID, in the temp or the main control, or -1 if
        /// there is no such target. Callers subtract 2 to get the selection start.
        /// </summary>
        private int GetPositionFromTxTarget(int nId, bool bUseTempControl = false)
        {
            int nRet = -1;
            DocumentTarget documentTarget = null;

            if (bUseTempControl == true)
            {
                documentTarget = GetTempControl().DocumentTargets.GetItem(nId);
            }
            else
            {
                documentTarget = GetDummyControl().DocumentTargets.GetItem(nId);
            }

            if (documentTarget != null)
            {
                nRet = documentTarget.Start;
            }

            return nRet;
        }

        /// <summary>
        /// Same lookup as GetPositionFromTxTarget, but returns the target's Length, or -1 when the
        /// ID is missing.
        /// </summary>
        private int GetLengthFromTxTarget(int nId, bool bUseTempControl = false)
        {
            int nRet = -1;
            DocumentTarget documentTarget = null;

            if (bUseTempControl == true)
            {
                documentTarget = GetTempControl().DocumentTargets.GetItem(nId);
            }
            else
            {
                documentTarget = GetDummyControl().DocumentTargets.GetItem(nId);
            }

            if (documentTarget != null)
            {
                nRet = documentTarget.Length;
            }

            return nRet;
        }


        /// <summary>
        /// Returns the 1-based position, in enumeration order, of the first cell containing nIndex,
        /// searching tables in order. It also returns that table. Returns -1 with a null table when
        /// no cell contains the index.
        /// </summary>
        private int GetTableCellNumberFromPosition(int nIndex, bool bUseTempControl, out Table table)
        {
            int nRet = - 1;

            table = null;

            TableCollection tables = null;

            if (bUseTempControl == true)
            {
                tables = GetTempControl().Tables;
            }
            else
            {
                tables = GetDummyControl().Tables;
            }


            foreach (Table ltable in tables)
            {

                int nCellPosition = 0;
                foreach (TableCell cell in ltable.Cells)
                {
                    nCellPosition++;
                    // A cell covers selection indices from Start - 1 to Start + Length - 1,
                    // inclusive. Example: Start 11 and Length 5 cover indices 10 to 15.
                    if (cell.Start -1 <= nIndex && ( cell.Start + cell.Length -1) >= nIndex)
                    {
                        table = ltable;
                        nRet = nCellPosition;
                        break;
                    }
                }

                if(nRet!=-1)
                {
                    break;
                }
            }





            return nRet;
        }

        /// <summary>
        /// Returns the cell with the highest column number in the given row, or null when the table
        /// is null, the row has no cells, or the row is 0.
        /// </summary>
        private TableCell GetLastTableCellInRow(Table table, int nRow, bool bUseTempControl)
        {
            if(table == null)
            {
                return null;
            }

            int nMaxColum = 0;

            foreach (TableCell cell in table.Cells)
            {
                if (cell.Row == nRow && cell.Column > nMaxColum)
                {
                    nMaxColum = cell.Column;
                }
            }

            if(nMaxColum == 0 || nRow == 0)
            {
                return null;
            }

            return table.Cells.GetItem(nRow, nMaxColum);
        }

        /// <summary>
        /// Looks up a table by ID in the chosen control and returns all cells of one row. Returns
        /// null when that table is not found.
        /// </summary>
        private List<TableCell> GetTableCellsInRow(int nTableId, int nRow, bool bUseTempControl)
        {
            Table table = null;
            List<TableCell> tableCellList = new List<TableCell>();

            if (bUseTempControl == true)
            {
                if (GetTempControl().Tables != null)
                {
                    table = GetTempControl().Tables.GetItem(nTableId);
                }
            }
            else
            {
                if (GetDummyControl().Tables != null)
                {
                    table = GetDummyControl().Tables.GetItem(nTableId);
                }
            }


            if (table == null)
            {
                return null;
            }

            foreach (TableCell cell in table.Cells)
            {
                if (cell.Row == nRow)
                {
                    tableCellList.Add(cell);
                }
            }
      


            return tableCellList;
        }

        /// <summary>
        /// Returns the cells of a row whose Position is greater than nPosition, which are the cells
        /// after a given cell. The table is looked up by ID, and null is returned when it is
        /// missing.
        /// </summary>
        private List<TableCell> GetTableCellsInRowBehindPosition(int nTableId, int nRow, int nPosition, bool bUseTempControl)
        {
            Table table = null;
            List<TableCell> tableCellList = new List<TableCell>();

            if (bUseTempControl == true)
            {
                if (GetTempControl().Tables != null)
                {
                    table = GetTempControl().Tables.GetItem(nTableId);
                }
            }
            else
            {
                if (GetDummyControl().Tables != null)
                {
                    table = GetDummyControl().Tables.GetItem(nTableId);
                }
            }


            if (table == null)
            {
                return null;
            }

            foreach (TableCell cell in table.Cells)
            {
                if (cell.Row == nRow && cell.Position > nPosition)
                {
                    tableCellList.Add(cell);
                }
            }



            return tableCellList;
        }

        /// <summary>
        /// The same filter as the ID-based overload, for a table the caller already holds. Null is
        /// returned when the table is null.
        /// </summary>
        private List<TableCell> GetTableCellsInRowBehindPosition(Table table, int nRow, int nPosition, bool bUseTempControl)
        {
         
            List<TableCell> tableCellList = new List<TableCell>();

            if (table == null)
            {
                return null;
            }

            foreach (TableCell cell in table.Cells)
            {
                if (cell.Row == nRow && cell.Position > nPosition)
                {
                    tableCellList.Add(cell);
                }
            }



            return tableCellList;
        }

        /// <summary>
        /// Saves each cell's content as RTF, in list order. The selection runs from Start - 1 over
        /// Length characters.
        /// </summary>
        private List<string> GetRichtTextFromTableCells(List<TableCell> listTableCells, bool bUseTempControl)
        {
            List<string> listText = new List<string>();

            foreach (TableCell cell in listTableCells)
            {
                string sText = string.Empty;

                if (bUseTempControl == true)
                {
                    // In the temp control, an empty cell is first given a single space, so the
                    // saved RTF is not empty. This changes the temp document.
                    if (cell.Text.Equals(""))
                    {
                        cell.Text = " ";
                    }

                    GetTempControl().Selection.Start = cell.Start -1;
                    GetTempControl().Selection.Length = cell.Length;
                    GetTempControl().Selection.Save(out sText, StringStreamType.RichTextFormat);
                }
                else
                {
                    GetDummyControl().Selection.Start = cell.Start - 1;
                    GetDummyControl().Selection.Length = cell.Length;
                    GetDummyControl().Selection.Save(out sText, StringStreamType.RichTextFormat);
                }

                listText.Add(sText);
            }

            return listText;
        }

        /// <summary>
        /// Copies the placeholder targets (both name prefixes) from the main document into a
        /// separate list, so callers can remove targets while iterating.
        /// </summary>
        private List<DocumentTarget> GetDocumentTargetList()
        {
            List<DocumentTarget> docTargets = new List<DocumentTarget>();

            foreach (DocumentTarget docTarget in GetDummyControl().DocumentTargets)
            {
                if (docTarget.Name.StartsWith("pitPlaceholderTarget,") == true || docTarget.Name.StartsWith("pitListPlaceholderTarget,") == true)
                {
                    docTargets.Add(docTarget);
                }
            }

            return docTargets;
        }

        /// <summary>
        /// Returns one more than the highest target ID in the main document, with IDs at or below
        /// 10000 ignored. Example: targets 10001 and 10004 give 10005, and no targets give 10001.
        /// </summary>
        private int GetTxTargetId()
        {
            int nCurrentId = 10000;


            foreach (DocumentTarget documentTarget in GetDummyControl().DocumentTargets)
            {
                if (documentTarget.ID > nCurrentId)
                {
                    nCurrentId = documentTarget.ID;
                }
            }

            return nCurrentId + 1;
        }

        /// <summary>
        /// Creates a target named "&lt;sName&gt;, &lt;id&gt;" with a fresh ID and records the
        /// placeholder's start and end. It inserts the target just after the first character. If
        /// the insert is refused, the target already at the input position is used instead. If
        /// there is none, an exception naming the placeholder is thrown.
        /// </summary>
        private SolroFen_DocumentTarget CreatePitDocumentTarget(string sName, string sPlaceholderText, int nStartPosition, int nEndPosition)
        {
            int id = GetTxTargetId();
            SolroFen_DocumentTarget documentTarget = new SolroFen_DocumentTarget(sName + ", " + id.ToString());

            documentTarget.TxDocumentTarget.ID = id;
            documentTarget.TxDocumentTarget.Name = documentTarget.Name;

            documentTarget.EndPosition = nEndPosition;
            documentTarget.StartPosition = nStartPosition;

            // The target is placed one character into the placeholder by a collapsed selection,
            // which is where the offset of 2 used by readers comes from.
            GetDummyControl().Select(nStartPosition + 1, 0);

            if (GetDummyControl().DocumentTargets.Add(documentTarget.TxDocumentTarget) == false)
            {
                 // do not add the target because it is within an textfield
                documentTarget.TxDocumentTarget = GetDummyControl().DocumentTargets.GetItem();

                if (documentTarget.TxDocumentTarget == null)
                {
                    throw new System.Exception("The document is corrupt.\nUnable to create a DocumentTarget.\nPlaceholder: '" + sPlaceholderText + "'");
                }
            }

            return documentTarget;
        }

        /// <summary>
        /// Returns one more than the highest number found after "pitTemplateTextFrame," in frame
        /// names, with 10000 as the floor. Example: frames named with 10001 and 10003 give 10004.
        /// </summary>
        private int GetTxFrameId()
        {
            int nCurrentId = 10000;
            int nNewId = 0;
            string sFrameName = "pitTemplateTextFrame,";

            foreach (TextFrame textFrame in GetDummyControl().TextFrames)
            {
                
                if(textFrame.Name.StartsWith(sFrameName))
                {
                    // Everything after the prefix is parsed as an integer, and a non-numeric
                    // suffix makes Convert.ToInt32 throw a FormatException.
                    nNewId = Convert.ToInt32(textFrame.Name.Substring(textFrame.Name.IndexOf(sFrameName) + sFrameName.Length));
                }
               
                if (nNewId > nCurrentId)
                {
                    nCurrentId = nNewId;
                }
            }

            return nCurrentId + 1;
        }

        /// <summary>
        /// Deletes the current selection in the main document. If the input position is in a table
        /// and removing rows there succeeds, that removal is the whole deletion. Inside an active
        /// header or footer the selected text is replaced with nothing. Otherwise the selection is
        /// cleared.
        /// </summary>
        private void ClearSelection(bool bForceRemoveTableCells = false)
        {
            bool bIsCell = false;

            if (GetDummyControl().Tables != null)
            {

                // GetItem without arguments returns the table at the current input position, if
                // there is one.
                if (GetDummyControl().Tables.GetItem() != null)
                {
                    if (GetDummyControl().Tables.GetItem().Rows.Remove() == true)
                    {
                        bIsCell = true;
                    }
                }
            }

            if(bIsCell == false)
            {
                if(HeadFooterIsActive() == true)
                {
                    GetDummyControl().Selection.Text = "";
                }
                else
                {
                    GetDummyControl().Clear();
                }
            }
        }

        /// <summary>
        /// Empties a text frame. Each table is removed first, together with its cells, and then all
        /// remaining text is replaced with nothing.
        /// </summary>
        private void ClearTextFrame(ref TextFrame frame)
        {

            if (frame.Tables != null)
            {
                ArrayList tableList = new ArrayList();

                // Add tables to a list first to avoid a collection modified error
                foreach (Table t in frame.Tables)
                    tableList.Add(t);

                // Remove all tables and cells
                foreach (Table t in tableList) { 
                t.Select();

                frame.Tables.Remove();

                if (t.Cells.Count > 0)
                {
                    foreach (TableCell c in t.Cells)
                    c.Select();
                    t.Cells.Remove();
                }}
            }

            // A selection from 0 with Int32.MaxValue as the length covers the whole frame text.
            frame.Selection = new Selection(0, Int32.MaxValue);
            frame.Selection.Text = "";
        }




        /// <summary>
        /// Searches the main document for sText starting at nStartPosition. Texts up to 99
        /// characters are searched in one call. Longer texts are searched in 99-character pieces,
        /// each of which must start exactly where the previous piece ended. Returns the position of
        /// the first piece, or -1. A null search text returns -1.
        /// </summary>
        private int Find(string sText, int nStartPosition, FindOptions findOptions)
        {
            if (sText == null)
            {
                return -1;
            }

            int nFound = 0;
            // Find fails when the searchstring text is bigger than 100 characters
            int sectionLength = 99;
            int searchStartDok = (int)nStartPosition;
            int searchTextLength = sText.Length;
            // This is positive only for texts longer than 99 characters. Example: 250 characters
            // give 151, which selects the chunked path.
            int numberOfParts = searchTextLength - sectionLength;
            
            int currentLength = sectionLength;
            int currentStart = 0;
            bool lastPart = false;
            int loops = 0;

            if (numberOfParts > 0)
            {
                // Worked example with 250 characters found at P: piece 0-98 is found at P. Piece
                // 99-197 must be found at P + 99. The final piece 198-249, 52 characters, must be
                // found at P + 198, and then P is returned.
                while(nFound != -1 )
                {
                    loops++;
                    string searchText = sText.Substring(currentStart, currentLength);

                    var position = GetDummyControl().Find(searchText, searchStartDok, findOptions);
                    if (position == -1)
                    {
                        // If any piece is missing from the rest of the document, the whole text
                        // cannot be present, so the search ends with -1.
                        nFound = -1;
                        break;
                    }
                    else if(loops == 1)
                    {
                        nFound = position;
                    }
                    else if (position != searchStartDok)
                    {
                        // the next part does not directly follow the previous part, search again behind the first part
                        searchStartDok = nFound + 1;
                        currentStart = 0;
                        currentLength = sectionLength;
                        lastPart = false;
                        loops = 0;
                        continue;
                    }


                    //Last Part is found.
                    if (lastPart == true)
                    {
                        break;
                    }

                    // if the rest of the searchtext is smaller than 100 start the last run
                    if (numberOfParts - (sectionLength * loops) < 0)
                    {
                        currentLength = searchTextLength - (sectionLength * loops);
                        lastPart = true;
                    }
                        // the rest of the searchtext has exactly the section length
                    else if (numberOfParts - (sectionLength * loops) == 0)
                    {
                        currentLength = sectionLength;
                        lastPart = true;
                    }
                    else if (numberOfParts - (sectionLength * loops) > 0)
                    {
                        currentLength = sectionLength;
                    }

                    // The next piece starts where the matched text ends, and the document search
                    // starts right after the match of this piece.
                    currentStart = (sectionLength * (loops));
                    searchStartDok = position + sectionLength;
                }
            }
            else
            {
                // Short texts go directly to the control's own Find.
                nFound = GetDummyControl().Find(sText, searchStartDok, findOptions);
            }

            return nFound;
        }

        /// <summary>
        /// Activates the header or footer with the given 1-based index, counting only HeaderFooter
        /// parts in TextParts order. Returns whether activation succeeded. Returns false for an
        /// index below 1 or beyond the last header or footer.
        /// </summary>
        private bool ActivateHeaderFooterByIndex(int nHeaderFooterIndex)
        {
            if (nHeaderFooterIndex < 1)
            {
                return false;
            }

            int nHeaderFooterIndex_temp = 0;

            foreach (var textPart in GetDummyControl().TextParts)
            {
                string sTextpartName = textPart.GetType().ToString();

                if (sTextpartName == "TXTextControl.HeaderFooter")
                {
                    nHeaderFooterIndex_temp ++;
                    if (nHeaderFooterIndex_temp == nHeaderFooterIndex)
                    {                       
                        HeaderFooter headerFooter = (HeaderFooter)textPart;
                        SetActiveHeaderFooter(headerFooter);

                        return ActiveHeaderFooter();
                 
                    }                   

                }
            }

            return false;
        }

        /// <summary>
        /// Only records the chosen header or footer. ActiveHeaderFooter performs the actual
        /// activation.
        /// </summary>
        private void SetActiveHeaderFooter(HeaderFooter headerFooter)
        {
            _activatedHeaderFooter = headerFooter;
        }

        /// <summary>
        /// Activates the recorded header or footer and stores the result in
        /// m_bHeaderFooterActivated. With nothing recorded, the flag is cleared and false is
        /// returned.
        /// </summary>
        private bool ActiveHeaderFooter()
        {
            if (_activatedHeaderFooter == null)
            {
                m_bHeaderFooterActivated = false;
                return false;
            }
            m_bHeaderFooterActivated = _activatedHeaderFooter.Activate();
            return m_bHeaderFooterActivated;
        }

        /// <summary>
        /// Deactivates the recorded header or footer and stores the result. When
        /// bDeleteHeaderFooter is true, the record is dropped, so a later HeadFooterIsActive
        /// returns false.
        /// </summary>
        private bool DeActiveHeaderFooter(bool bDeleteHeaderFooter = false)
        {
            if (_activatedHeaderFooter == null)
            {
                m_bHeaderFooterActivated = false;
                return false;
            }

            m_bHeaderFooterActivated =  _activatedHeaderFooter.Deactivate();

            if(bDeleteHeaderFooter == true)
            {
                _activatedHeaderFooter = null;
            }

            return m_bHeaderFooterActivated;
        }

        /// <summary>
        /// True only when a header or footer is recorded and the last Activate or Deactivate result
        /// was true.
        /// </summary>
        private bool HeadFooterIsActive()
        {
            if ( _activatedHeaderFooter == null || m_bHeaderFooterActivated ==false )
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns true when the text one position after the start of the current line lies on a
        /// later page than that line, meaning the line is the last one on its page.
        /// </summary>
        private bool InputPositionIsLastLineOnPage(ref InputPosition pos )
        {
            int nPage = pos.Page;
            Page page = GetDummyControl().GetPages().GetItem();
            Line currentLine = GetDummyControl().Lines.GetItem(pos.TextPosition);
            bool bRet = false;

            foreach (Line line in GetDummyControl().Lines)
            {
                
                if (line.Page == currentLine.Page && GetDummyControl().Lines.GetItem(currentLine.Start + 1).Page > currentLine.Page)
                {
                    bRet = true;
                    break;
                }

            }           

            return bRet;
        }

        /// <summary>
        /// For each sum block, finds its sub placeholders of the requested sum type. On the first
        /// match the block's content is taken as RTF with line-break trimming, and each match is
        /// filled with its descriptor's value. The filled block is then inserted at the start of
        /// the given selection through LoadSumPlaceholderToSelection.
        /// </summary>
        private void ReplaceSumPlaceHolder(ref SolroFen_TxManagedListPlaceholder listPlaceholder, TXTextControl.Selection selection, SumType sumType, LoadSettings ls)
        {
            string sRtfPageTotalSum = string.Empty;
          

            foreach (var sumPlaceholder in listPlaceholder.SumPlaceHolderList)
            {
                int i = 1;

                foreach (SolroFen_TxManagedPlaceholder placeholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (placeholder.SumDescriptor.m_tSumType == sumType)
                    {
                        SolroFen_TxManagedListPlaceholder placeholderHelper = sumPlaceholder;
                        // The sum block is a reference type, so this sets RemoveLineBreak on the
                        // block itself, and the setting stays for later calls.
                        placeholderHelper.RemoveLineBreak = true;

                        // The block content is fetched only for the first match in each block.
                        // Later matches in the same block fill the RTF that is already there.
                        if (i == 1)
                        {
                            int nPosition = GetPositionFromTxTarget(placeholder.DocumentTarget.TxDocumentTarget.ID);
                            sRtfPageTotalSum = GetContentFromListPlaceholder(ref placeholderHelper, nPosition);
                        }
                        i++;
                        
                        sRtfPageTotalSum = GetReplacedPlaceHolder(sRtfPageTotalSum, placeholder, false, placeholder.SumDescriptor);
                       
                    }

                }                
            }


            // The input position goes to the selection start, so the sum block is inserted before
            // the row that is about to be written.
            GetDummyControl().InputPosition = new InputPosition(selection.Start);
            listPlaceholder.LoadSumPlaceholderToSelection(ref _dummyServerControl, sRtfPageTotalSum, sumType, ls);

        }

      

        /// <summary>
        /// Returns the content of the first sum block that holds a placeholder of the requested
        /// type, with line-break trimming turned on. It returns an empty string when no block has
        /// that type.
        /// </summary>
        private string GetSumPlaceHolderAsRichtext(ref SolroFen_TxManagedListPlaceholder listPlaceholder, SumType sumType)
        {
            string sRtfPageTotalSum = string.Empty;

            foreach (var sumPlaceholder in listPlaceholder.SumPlaceHolderList)
            {

                foreach (SolroFen_TxManagedPlaceholder placeholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (placeholder.SumDescriptor.m_tSumType == sumType)
                    {
                        SolroFen_TxManagedListPlaceholder placeholderHelper = sumPlaceholder ;
                        placeholderHelper.RemoveLineBreak = true;
                        int nPosition = placeholderHelper.DocumentTarget.TxDocumentTarget.Start;
                        sRtfPageTotalSum = GetContentFromListPlaceholder(ref placeholderHelper, nPosition);
                        return sRtfPageTotalSum;
                    }

                }
            }

            return sRtfPageTotalSum;
        }

        /// <summary>
        /// Formats a decimal with group separators and up to 28 decimal places, dropping trailing
        /// zeros. The negative form follows the culture's NumberNegativePattern. Example: 1234.50
        /// gives "1,234.5" in en-US. Pattern 0 shows -2 as "(2)", and pattern 1 shows it as "-2".
        /// </summary>
        private string ToStringNoTruncation(decimal n, IFormatProvider format)
        {
            NumberFormatInfo info = NumberFormatInfo.GetInstance(format);

            string[] formats = {
                                   "(#,0.############################)",
                                   "-#,0.############################",
                                   "- #,0.############################",
                                   "#,0.############################-",
                                   "#,0.############################ -",
                               };

            // The part after the semicolon is the format section for negative numbers.
            // NumberNegativePattern ranges from 0 to 4, which matches the five entries.
            string numFormat = "#,0.############################;" + formats[info.NumberNegativePattern];
            return n.ToString(numFormat, format);
        }

        /// <summary>
        /// Uses the current culture, so the separators follow the thread's regional settings.
        /// </summary>
        private string ToStringNoTruncation(decimal n)
        {
            return ToStringNoTruncation(n, CultureInfo.CurrentCulture);
        }


        /// <summary>
        /// Queries WMI's Win32_Printer for a printer with this name, ignoring case. It counts the
        /// printer as virtual when its print processor is anything other than WINPRINT. An unknown
        /// name returns false.
        /// </summary>
        private bool IsVirtualPrinter(string sPrinterName)
        {
            string query = "SELECT * FROM Win32_Printer";

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            using (ManagementObjectCollection coll = searcher.Get())
            {
            foreach (ManagementObject printer in coll)
            {
                if (printer.GetPropertyValue("Name").ToString().Equals(sPrinterName, StringComparison.OrdinalIgnoreCase) && printer.GetPropertyValue("PrintProcessor").ToString().ToUpper() != "WINPRINT")
                {
                    return true;
                }
            }
            }

            return false;
        }




    }
}
