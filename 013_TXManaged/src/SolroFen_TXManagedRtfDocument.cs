/*
 * Performs RTF conversions and edits by loading input into a SolroFen_TXManagedRtfDummyControl
 * window and reading the result back. Each public method follows the same sequence.
 * GetDummyControl creates and shows the window if needed, the content is loaded into it, and the
 * result is saved as a string or a file. DeleteDummyControl then closes the window and clears the
 * field, so the next call starts with a new, empty control. Every GetDummyControl call within one
 * operation reuses the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TXTextControl;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.XPath;

namespace TXManaged
{
    [ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Type" ) ]
    internal class SolroFen_TXManagedRtfDocument
    {
        private SolroFen_TXManagedRtfDummyControl _dummyControl;

        /// <summary>
        /// Creates the window on first use and shows it whenever it is not visible; otherwise
        /// returns the cached instance unchanged.
        /// </summary>
        private SolroFen_TXManagedRtfDummyControl GetDummyControl()
        {
            if (_dummyControl == null)
            {
                _dummyControl = new SolroFen_TXManagedRtfDummyControl();
            }

            if (!_dummyControl.Visible)
            {
                _dummyControl.Show();
            }

            return _dummyControl;
        }

        /// <summary>
        /// Must follow GetDummyControl, since it dereferences the field before setting it to null.
        /// </summary>
        private void DeleteDummyControl()
        {
            _dummyControl.Close();
            _dummyControl = null;
        }

        /// <summary>
        /// Loads both strings into the same fresh control through RtfAppend and saves the combined
        /// content as RTF.
        /// </summary>
        public string RtfConcat(string sRtf1, string sRtf2)
        {
            GetDummyControl();
            RtfAppend(sRtf1);
            RtfAppend(sRtf2);

            string sContent = RtfGetContentAsFormat(StringStreamType.RichTextFormat);

            DeleteDummyControl();
            return sContent;
        }

        /// <summary>
        /// Selects nCount characters starting at character position nStart of the loaded text and
        /// returns only that selection as RTF.
        /// </summary>
        public string RtfMid(string sRtf, int nStart, int nCount)
        {
            GetDummyControl();
            RtfAppend(sRtf);
            GetDummyControl().GetTXTextControl().Selection.Start = nStart;
            GetDummyControl().GetTXTextControl().Selection.Length = nCount;
            string sContent = string.Empty;
            GetDummyControl().GetTXTextControl().Selection.Save(out sContent, StringStreamType.RichTextFormat);
            DeleteDummyControl();

            return sContent;
        }

        /// <summary>
        /// Returns the loaded content saved as plain text.
        /// </summary>
        public string RtfToAnsi(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf);
            string sContent = RtfGetContentAsAnsi(sRtf, true);
            DeleteDummyControl();
            return sContent;
        }

        public string RtfToHtml(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf);
            string sContent = RtfGetContentAsFormat(StringStreamType.HTMLFormat);
            DeleteDummyControl();
            return sContent;
        }

        public string HtmlToRtf(string sHtml)
        {
            GetDummyControl();
            RtfAppend(sHtml, StringStreamType.HTMLFormat);
            string sContent = RtfGetContentAsFormat(StringStreamType.RichTextFormat);
            DeleteDummyControl();
            return sContent;
        }

        public bool TXExport(string sRtf, TXFormat format, string sFilePath)
        {
            bool bContent = false;
            GetDummyControl();
            RtfAppend(sRtf);

            // Returns false when the format is none of the five handled cases, or when
            // RtfExportToFileAsFormat reports failure.
            switch (format)
            {
                case TXFormat.eDoc:
                    bContent = RtfExportToFileAsFormat(sFilePath, StreamType.MSWord);
                    break;

                case TXFormat.eDocx:
                    bContent = RtfExportToFileAsFormat(sFilePath, StreamType.WordprocessingML);
                    break;

                case TXFormat.eHtml:
                    bContent = RtfExportToFileAsFormat(sFilePath, StreamType.HTMLFormat);
                    break;

                case TXFormat.ePdf:
                    bContent = RtfExportToFileAsFormat(sFilePath, StreamType.AdobePDF);
                    break;

                case TXFormat.eTxt:
                    bContent = RtfExportToFileAsFormat(sFilePath, StreamType.PlainText);
                    break;
            }

            DeleteDummyControl();
            return bContent;
        }

        public string RtfReplaceNumbering(string sRtf)
        {
            GetDummyControl();
            RtfAppend(sRtf, StringStreamType.RichTextFormat);
            string sContent = ReplaceNumbering();
            DeleteDummyControl();
            return sContent;
        }

        /// <summary>
        /// Replaces numbering markers in the loaded text. Each "$$.$" becomes the next sub number
        /// under the current main number, and any other "$$" becomes the next main number and
        /// restarts the sub count. The search always restarts at position 0, and because each found
        /// marker is overwritten, the next search finds the next remaining one. Example: "$$ a $$.$
        /// b $$.$ c $$ d" becomes "1 a 1.1 b 1.2 c 2 d", and a "$$.$" before any main marker yields
        /// "0.1".
        /// </summary>
        string ReplaceNumbering()
        {
            int nStart = 0;
            int nUnter = 0;
            string sText;
            string sContent;

            GetDummyControl().GetTXTextControl().Save(out sContent, StringStreamType.RichTextFormat);

            for (int idx = GetDummyControl().GetTXTextControl().Find("$$", 0, FindOptions.NoMessageBox);
                idx >= 0;
                idx = GetDummyControl().GetTXTextControl().Find("$$", 0, FindOptions.NoMessageBox))
            {
                GetDummyControl().GetTXTextControl().Selection.Start = idx;
                // Four characters are selected so that "$$.$" can be told apart from a bare "$$";
                // the else branch shrinks the selection back to two.
                GetDummyControl().GetTXTextControl().Selection.Length = 4;
                if (GetDummyControl().GetTXTextControl().Selection.Text.Equals("$$.$"))
                {
                    nUnter++;
                    sText = string.Format("{0}.{1}", nStart, nUnter);
                    GetDummyControl().GetTXTextControl().Selection.Text = sText;
                }
                else
                {
                    GetDummyControl().GetTXTextControl().Selection.Length = 2;
                    nStart++;
                    nUnter = 0;
                    sText = string.Format("{0}", nStart);
                    GetDummyControl().GetTXTextControl().Selection.Text = sText;
                }
            }
            GetDummyControl().GetTXTextControl().Save(out sContent, StringStreamType.RichTextFormat);

            return sContent;
        }

        /// <summary>
        /// Loads the RTF as the whole document, with fields read in Word format, and lists each
        /// hypertext link's start, text and target. Any failure is rethrown as a plain Exception
        /// whose message starts with "Rtf Hyperlink Error!" followed by the original message. The
        /// window is closed in either case.
        /// </summary>
        public List<ManagedRtfHyperLink> GetManagedRtfHyperLinks(string sRtfText)
        {
            try
            {
                TXTextControl.LoadSettings _loadSettings = new TXTextControl.LoadSettings();
                _loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
                GetDummyControl().GetTXTextControl().Load(sRtfText, StringStreamType.RichTextFormat, _loadSettings);

                List<ManagedRtfHyperLink> listReturn = new List<ManagedRtfHyperLink>();

                foreach (HypertextLink link in GetDummyControl().GetTXTextControl().HypertextLinks)
                {
                    ManagedRtfHyperLink managedLink = new ManagedRtfHyperLink();
                    managedLink.nStartPosition = link.Start;
                    managedLink.sText = link.Text;
                    managedLink.sTargetLink = link.Target;

                    listReturn.Add(managedLink);
                }

                return listReturn;
            }
            catch (Exception e)
            {
                throw new Exception("Rtf Hyperlink Error!\n" +
                                    e.Message.ToString());
            }
            finally
            {
                DeleteDummyControl();
            }
        }

        /// <summary>
        /// Rewrites only links whose text and start position both match an entry, which are the
        /// values that GetManagedRtfHyperLinks reports. An empty replacement target or text is
        /// written as a single space. The document is saved again only when something changed;
        /// otherwise the input string is returned unchanged.
        /// </summary>
        public string ReplaceRtfHyperLinks(string sRtfText, List<ManagedRtfHyperLink> managedLinkList)
        {
            try
            {
                bool bChanged = false;
                TXTextControl.LoadSettings _loadSettings = new TXTextControl.LoadSettings();
                _loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
                GetDummyControl().GetTXTextControl().Load(sRtfText, StringStreamType.RichTextFormat, _loadSettings);

                foreach (HypertextLink link in GetDummyControl().GetTXTextControl().HypertextLinks)
                {
                    foreach (ManagedRtfHyperLink managedLink in managedLinkList)
                    {
                        if (link.Text.Equals(managedLink.sText))
                        {
                            int nStart = link.Start;
                            if (nStart.Equals(managedLink.nStartPosition))
                            {
                                if (!link.Target.Equals(managedLink.sReplacedTargetLink))
                                {
                                    if (managedLink.sReplacedTargetLink.Equals(""))
                                    {
                                        link.Target = " ";
                                    }
                                    else
                                    {
                                        link.Target = managedLink.sReplacedTargetLink;
                                    }

                                    bChanged = true;
                                }
                                if (!link.Text.Equals(managedLink.sReplacedText))
                                {
                                    if (managedLink.sReplacedText.Equals(""))
                                    {
                                        link.Text = " ";
                                    }
                                    else
                                    {
                                        link.Text = managedLink.sReplacedText;
                                    }
                                    bChanged = true;
                                }
                            }
                        }
                    }
                }
                string sReturn;
                if (bChanged)
                {
                    GetDummyControl().GetTXTextControl().Save(out sReturn, StringStreamType.RichTextFormat);
                }
                else
                {
                    sReturn = sRtfText;
                }
                return sReturn;
            }
            catch (Exception e)
            {
                throw new Exception("Rtf Hyperlink Error!\n" +
                                    e.Message.ToString());
            }
            finally
            {
                DeleteDummyControl();
            }
        }

        internal void RtfAppend(string sRtf1, StringStreamType eFormat)
        {
            // kann die Rtf ?bergebene Zeichenkette nicht geladen werden, so wird als StringStreamType.PlainText
            // geladen, damit keine TXTextControl Exception ausgel?st wird. Dadurch wird versucht besonderheiten 
            // aus Word zu eliminieren.
            TXTextControl.LoadSettings _loadSettings = new TXTextControl.LoadSettings();
            _loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
            try
            {
                // Selection.Load inserts at the current selection rather than replacing the whole
                // document, unlike the Load used by the hyperlink methods.
                GetDummyControl().GetTXTextControl().Selection.Load(sRtf1, eFormat, _loadSettings);
            }
            catch (Exception)
            {
                // The fallback load is not guarded, so an error here reaches the caller.
                GetDummyControl().GetTXTextControl().Selection.Load(sRtf1, StringStreamType.PlainText, _loadSettings);
            }
        }
        internal void RtfAppend(string sRtf1)
        {
            RtfAppend(sRtf1, StringStreamType.RichTextFormat);
        }

        /// <summary>
        /// Adds content through Append with NoWarningOnMissingStyle instead of loading it into the
        /// selection.
        /// </summary>
        internal void RtfConcatWithAppend(string sRtf1)
        {
            TXTextControl.LoadSettings _loadSettings = new TXTextControl.LoadSettings();
            _loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
            GetDummyControl().GetTXTextControl().Append(sRtf1, StringStreamType.RichTextFormat, _loadSettings, AppendSettings.NoWarningOnMissingStyle);
        }

        internal string RtfGetContentAsFormat(StringStreamType eFormat)
        {
            string sContent = string.Empty;
            GetDummyControl().GetTXTextControl().Save(out sContent, eFormat);
            return sContent;
        }

        internal string RtfGetContentAsAnsi(string sRtf, bool ansiLineBreak = true)
        {
            string sText = RtfGetContentAsFormat(StringStreamType.PlainText);

            return sText;
        }

        /// <summary>
        /// Saves the control's content to a file. An exception whose message contains either of the
        /// two listed error codes still counts as success; any other exception shows an error
        /// message box and returns false.
        /// </summary>
        internal bool RtfExportToFileAsFormat(string sFilePath, StreamType eFormat)
        {
            try
            {
                GetDummyControl().GetTXTextControl().Save(sFilePath, eFormat);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message.ToString().Contains("03-131C") || e.Message.ToString().Contains("03-1004"))
                {
                    return true;
                }
                else
                {
                    string sCap = "RtfExport Error!";
                    System.Windows.Forms.MessageBox.Show(e.Message, sCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

        }

    }
}
