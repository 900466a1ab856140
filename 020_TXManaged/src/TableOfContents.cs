/*
 * Builds a table of contents at the input position: every paragraph whose style is in the match list
 * becomes an entry (level = place in the list) that links to a bookmark set at the heading and shows
 * the heading's page number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// All document access goes through the delegates set by one of the two constructors, so the
    /// same steps run on a TextControl or on a ServerTextControl.
    /// </summary>
    internal class TableOfContents
    {
        /// <summary>Paragraph style names whose paragraphs are listed; the first is level 1.</summary>
        public string[] m_sMatchList = { "heading 1", "heading 2", "heading 3" };
        /// <summary>
        /// Title line inserted above the entries, looked up through FormMain.GetTranslation once
        /// when the object is made.
        /// </summary>
        public string m_sTitle = FormMain.GetTranslation("«i7.4.0»Inhaltsverzeichnis");

        /// <summary>
        /// Each Func reads the control's property anew on every call instead of holding the object
        /// it returned at construction.
        /// </summary>
        private readonly Action<int, int> _select;
        private readonly Func<Selection> _selection;
        private readonly Func<InputFormat> _inputFormat;
        private readonly Func<InputPosition> _inputPosition;
        private readonly Func<ParagraphCollection> _paragraphs;
        private readonly Func<DocumentTargetCollection> _targets;
        private readonly Func<DocumentLinkCollection> _links;

        public TableOfContents(TextControl textControl)
        {
            _select = textControl.Select;
            _selection = () => textControl.Selection;
            _inputFormat = () => textControl.InputFormat;
            _inputPosition = () => textControl.InputPosition;
            _paragraphs = () => textControl.Paragraphs;
            _targets = () => textControl.DocumentTargets;
            _links = () => textControl.DocumentLinks;
        }

        public TableOfContents(ServerTextControl serverTextControl)
        {
            _select = serverTextControl.Select;
            _selection = () => serverTextControl.Selection;
            _inputFormat = () => serverTextControl.InputFormat;
            _inputPosition = () => serverTextControl.InputPosition;
            _paragraphs = () => serverTextControl.Paragraphs;
            _targets = () => serverTextControl.DocumentTargets;
            _links = () => serverTextControl.DocumentLinks;
        }

        private class Entry
        {
            public string Text;
            public int Level;
            public DocumentTarget Target;
        }

        /// <summary>
        /// Inserts the table; returns the number of entries. Without headings only the title is inserted.
        /// </summary>
        public int Create()
        {
            // Taken before the scan below, which moves the selection over every paragraph; the
            // table is inserted here afterwards.
            int insertAt = _selection().Start;
            string[] styles = _inputFormat().StyleNames;
            List<Entry> entries = new List<Entry>();

            // A list copy of the paragraphs, so the loop works on a fixed set while it moves the
            // selection and adds targets.
            foreach (Paragraph paragraph in _paragraphs().Cast<Paragraph>().ToList())
            {
                _select(paragraph.Start - 1, 0);
                string style = _inputFormat().StyleName ?? string.Empty;
                // Level is the 1-based place of the style in m_sMatchList, compared without case:
                // "Heading 2" is found at index 1 and gives level 2, while a style not listed
                // gives -1 + 1 = 0.
                int level = Array.FindIndex(m_sMatchList, s => string.Equals(s, style, StringComparison.OrdinalIgnoreCase)) + 1;
                // A paragraph of length one has nothing left once its last character is left out
                // of the text selection below.
                if (level == 0 || paragraph.Length <= 1)
                {
                    continue;
                }
                _select(paragraph.Start - 1, paragraph.Length - 1);
                string text = _selection().Text.Trim();
                if (text.Length == 0)
                {
                    continue;
                }
                _select(paragraph.Start - 1, 0);
                // The target goes at the heading's start, where the selection was collapsed just
                // before; its name is "_Toc" plus the first eight hex digits of a new GUID.
                DocumentTarget target = new DocumentTarget("_Toc" + Guid.NewGuid().ToString("N").Substring(0, 8));
                _targets().Add(target);
                entries.Add(new Entry { Text = text, Level = level, Target = target });
            }

            // title and entries with a placeholder for the page number
            _select(insertAt, 0);
            InsertParagraph(m_sTitle, "TocTitle", styles);
            // End of the table so far; each entry moves it to just past its own line, and the page
            // loop below searches only before it.
            int tocEnd = _selection().Start;
            foreach (Entry entry in entries)
            {
                int start = _selection().Start;
                // Four spaces per level below the first: level 3 gets 8 spaces, level 1 none.
                string indent = new string(' ', 4 * (entry.Level - 1));
                // "\t0" is a placeholder page number, replaced by the loop below once the
                // headings' pages are known.
                InsertParagraph(indent + entry.Text + "\t0", "toc " + entry.Level, styles);
                tocEnd = _selection().Start;
                // Selects only the heading text, skipping the indent and the tab, so the link
                // covers just that text.
                _select(start + indent.Length, entry.Text.Length);
                _links().Add(new DocumentLink(_selection().Text, entry.Target));
                _select(tocEnd, 0);
            }

            // the page numbers, now that the headings have moved behind the table
            foreach (Entry entry in entries.AsEnumerable().Reverse())
            {
                // Entries go last to first: each search looks only before tocEnd, so it finds the
                // last remaining "\t0", which belongs to this entry, and changing its length
                // cannot shift any placeholder still to be filled.
                _select(entry.Target.Start - 1, 0);
                // Page of the heading, read with the caret at its target after the table has been
                // inserted, so any pages the table adds before the heading are counted.
                int page = _inputPosition().Page;
                int placeholder = FindBackwards("\t0", tocEnd);
                if (placeholder < 0)
                {
                    break;
                }
                // placeholder + 1 skips the tab and selects the 0; page 12 turns "\t0" into
                // "\t12".
                _select(placeholder + 1, 1);
                _selection().Text = page.ToString();
                // The next search stops before this entry's placeholder.
                tocEnd = placeholder;
            }
            return entries.Count;
        }

        /// <summary>
        /// Returns the index of the last occurrence of text among the first before characters, or
        /// -1; it leaves those characters selected, so callers select again.
        /// </summary>
        private int FindBackwards(string text, int before)
        {
            _select(0, before);
            // Line breaks are folded to one character so string indexes match selection positions,
            // which count a break as one (InsertParagraph steps over text.Length + 1 likewise).
            string content = _selection().Text.Replace("\r\n", "\n");
            return content.LastIndexOf(text, StringComparison.Ordinal);
        }

        private void InsertParagraph(string text, string style, string[] styles)
        {
            int start = _selection().Start;
            // The text plus a paragraph break replaces the collapsed selection.
            _selection().Text = text + "\r\n";
            // The style is applied only if the document has one of that name, under the document's
            // own spelling; otherwise no style is set.
            string styleName = styles.FirstOrDefault(s => string.Equals(s, style, StringComparison.OrdinalIgnoreCase));
            if (styleName != null)
            {
                _select(start, text.Length);
                _inputFormat().StyleName = styleName;
                // Caret goes past the text and its break, which counts as one position, ready for
                // the next paragraph.
                _select(start + text.Length + 1, 0);
            }
        }
    }
}
