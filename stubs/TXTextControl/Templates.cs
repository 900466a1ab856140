/*
 * Stand-in for TX Text Control: the members 013's template engine calls beside those of the editor - the
 * text of a line (a text that ends with a paragraph end has an empty last line), a backspace given as text,
 * a selection made on its own and handed to a text frame, a ServerTextControl's selection that keeps where
 * it was, and the tables of a text frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public partial class Line
    {
        /// <summary>The text of the line with the paragraph end (\r\n) that closes it.</summary>
        public string Text { get; private set; }

        /// <summary>The lines of the layout; a text that ends with a paragraph end has an empty last line.</summary>
        internal static List<Line> Of(Document d, List<PageLayout.LineBox> boxes)
        {
            var lines = boxes.Select((b, i) => new Line(i + 1, b)
            {
                Text = d.Plain.Substring(b.Start, Math.Min(b.Length, d.Length - b.Start)) + (b.Start + b.Length < d.Length && d.Text[b.Start + b.Length] == '\n' ? "\r\n" : "")
            }).ToList();
            if (d.Length > 0 && d.Text[d.Length - 1] == '\n')
                lines.Add(new Line(lines.Count + 1, new PageLayout.LineBox { Start = d.Length, Page = lines.Count == 0 ? 1 : lines[lines.Count - 1].Page }) { Text = "" });
            return lines;
        }
    }

    public partial class Selection
    {
        // start and length of a selection made on its own, or of the selection a ServerTextControl had when it
        // was asked for it: kept while the control's selection moves on
        private int[] _range;

        /// <summary>A selection of its own, to be set as the selection of a text part.</summary>
        public Selection(int start, int length) : this(() => null) { _range = new[] { start, length }; }

        internal static Selection Snapshot(Func<Document> doc)
        {
            var d = doc();
            return new Selection(doc) { _range = new[] { d.SelStart, d.SelLength } };
        }

        private void Keep(Document d)
        {
            if (_range != null) { _range[0] = d.SelStart; _range[1] = d.SelLength; }
        }

        /// <summary>"\b" as the text of an empty selection deletes the character before it.</summary>
        private static void Backspace(Document d)
        {
            if (d.SelStart == 0) return;
            d.PushUndo();
            d.Delete(d.SelStart - 1, 1);
            d.SelStart--;
            d.RaiseChanged();
        }

        internal void ApplyTo(Document d)
        {
            d.Select(Start, Length);
        }
    }

    public partial class TextFrame
    {
        public TableCollection Tables { get { return new TableCollection(() => Content); } }

        private void SetSelection(Selection selection)
        {
            if (selection != null) selection.ApplyTo(Content);
        }
    }
}
