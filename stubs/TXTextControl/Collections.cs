/*
 * Stand-in for TX Text Control: lines, paragraphs, characters and pages (read from the layout), the
 * ruler and status bars, and the remaining namespaces the code names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TXTextControl
{
    public partial class Line
    {
        internal Line(int number, PageLayout.LineBox box) { Number = number; Start = box.Start + 1; Length = box.Length; Page = box.Page; }
        public int Number { get; private set; }
        /// <summary>1-based number of the first character.</summary>
        public int Start { get; private set; }
        public int Length { get; private set; }
        public int Page { get; private set; }
    }

    public class LineCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        internal LineCollection(Func<Document> doc) { _doc = doc; }
        private List<Line> Items
        {
            get
            {
                var boxes = PageLayout.Of(_doc()).Lines.Where(l => !l.IsRow).OrderBy(l => l.Start).ToList();
                return Line.Of(_doc(), boxes);
            }
        }
        public int Count { get { return Items.Count; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        /// <summary>The line holding a 0-based text position.</summary>
        public Line GetItem(int textPosition) { return Items.LastOrDefault(l => l.Start - 1 <= textPosition) ?? Items.FirstOrDefault(); }
        public Line GetItem() { return GetItem(_doc().SelStart); }
    }

    public class Paragraph
    {
        internal Paragraph(int number, int start, int length) { Number = number; Start = start + 1; Length = length; }
        public int Number { get; private set; }
        /// <summary>1-based number of the first character.</summary>
        public int Start { get; private set; }
        public int Length { get; private set; }
    }

    public class ParagraphCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        private readonly TextControl _control;
        internal ParagraphCollection(Func<Document> doc, TextControl control) { _doc = doc; _control = control; }
        private List<Paragraph> Items { get { return _doc().ParagraphList().Select((p, i) => new Paragraph(i + 1, p[0], p[1] - p[0] + 1)).ToList(); } }
        public int Count { get { return Items.Count; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        public Paragraph GetItem() { var d = _doc(); return Items.LastOrDefault(p => p.Start - 1 <= d.SelStart); }
        /// <summary>The paragraph at a point of the control (pixels).</summary>
        public Paragraph GetItem(Point location)
        {
            int pos = _control == null ? 0 : _control.PositionAt(location);
            return Items.LastOrDefault(p => p.Start - 1 <= pos) ?? Items.First();
        }
    }

    public class TextChar
    {
        internal TextChar(char c, int number, Rectangle bounds) { Char = c; Number = number; Bounds = bounds; }
        public char Char { get; private set; }
        public int Number { get; private set; }
        /// <summary>Bounds on the page in twips.</summary>
        public Rectangle Bounds { get; private set; }
    }

    public class TextCharCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        private readonly TextControl _control;
        internal TextCharCollection(Func<Document> doc, TextControl control) { _doc = doc; _control = control; }
        public int Count { get { return _doc().Length; } }
        /// <summary>The character with a 1-based number, or null.</summary>
        public TextChar this[int number]
        {
            get
            {
                var d = _doc();
                if (number < 1 || number > d.Length) return null;
                return new TextChar(d.Text[number - 1], number, PageLayout.Of(d).BoundsOf(number - 1));
            }
        }
        /// <summary>
        /// The nearest argument is ignored: this stub always returns the character at the text
        /// position PositionAt gives for the point. In TX Text Control, when nearest is false and
        /// no character lies at the point, the result is null.
        /// </summary>
        public TextChar GetItem(Point location, bool nearest) { return this[(_control == null ? 0 : _control.PositionAt(location)) + 1]; }
        public IEnumerator GetEnumerator() { var d = _doc(); return Enumerable.Range(1, d.Length).Select(i => this[i]).GetEnumerator(); }
    }

    public class Page
    {
        internal Page(int number, Rectangle bounds) { Number = number; Bounds = bounds; }
        public int Number { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class PageCollection : IEnumerable
    {
        private readonly Func<Document> _doc;
        internal PageCollection(Func<Document> doc) { _doc = doc; }
        public int Count { get { return PageLayout.Of(_doc()).Pages; } }
        private Page Make(int n)
        {
            var d = _doc();
            var l = PageLayout.Of(d);
            var s = d.SectionFormats[Math.Min(n - 1 < l.PageSections.Count ? l.PageSections[n - 1] : 0, d.SectionFormats.Count - 1)];
            return new Page(n, new Rectangle(0, 0, (int)s.PageWidth, (int)s.PageHeight));
        }
        public Page GetItem() { var d = _doc(); return Make(PageLayout.Of(d).PageOf(d.SelStart)); }
        public Page this[int number] { get { return Make(number); } }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(Make).GetEnumerator(); }
    }

    /// <summary>A ruler in centimetres.</summary>
    public class RulerBar : Control
    {
        public RulerBar() { DoubleBuffered = true; }
        public RulerBarAlignment Alignment { get; set; }

        /// <summary>
        /// Draws only centimetre ticks and labels, from a fixed offset and the screen DPI. Unlike
        /// the TX Text Control ruler bar, it is not tied to a text control and shows no paragraph
        /// indents or tab stops.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool vertical = Alignment == RulerBarAlignment.Left || Alignment == RulerBarAlignment.Right;
            float pxPerCm = e.Graphics.DpiX / 2.54f;
            int length = vertical ? Height : Width;
            using (var pen = new Pen(Color.DimGray))
            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                for (int mm = 0; mm * pxPerCm / 10 < length; mm += 5)
                {
                    float at = mm * pxPerCm / 10 + (vertical ? 10 : 40);
                    int tick = mm % 10 == 0 ? 8 : 4;
                    if (vertical) e.Graphics.DrawLine(pen, Width - tick, at, Width, at);
                    else e.Graphics.DrawLine(pen, at, Height - tick, at, Height);
                    if (mm % 10 == 0 && mm > 0)
                    {
                        if (vertical) e.Graphics.DrawString((mm / 10).ToString(), font, Brushes.DimGray, 1, at - 6);
                        else e.Graphics.DrawString((mm / 10).ToString(), font, Brushes.DimGray, at - 4, 1);
                    }
                }
            }
        }
    }

    /// <summary>Shows page, line, column, section and zoom of the input position.</summary>
    public class StatusBar : Control
    {
        private string _text = string.Empty;
        public StatusBar() { DisplayColors = new DisplayColors(); PageText = "Page: "; LineText = "Line: "; ColumnText = "Column: "; SectionText = "Section: "; ShowZoom = true; }
        public DisplayColors DisplayColors { get; private set; }
        public string PageText { get; set; }
        public string LineText { get; set; }
        public string ColumnText { get; set; }
        public string SectionText { get; set; }
        public bool ShowZoom { get; set; }
        public override string Text { get { return _text; } set { _text = value ?? string.Empty; Invalidate(); } }

        internal void Show(int page, int pages, int line, int column, int section, int zoom, string part)
        {
            Text = PageText + page + "/" + pages + "    " + LineText + line + "    " + ColumnText + (column + 1) + "    " + SectionText + section
                + (ShowZoom ? "    " + zoom + " %" : "") + (part != null ? "    [" + part + "]" : "");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(_text, Font, brush, 4, 4);
        }
    }
}

namespace TXTextControl.Windows.Forms { internal static class NamespaceDoc { } }
namespace TXTextControl.Windows.Forms.TextControlForms { internal static class NamespaceDoc { } }
namespace TXTextControl.Server { internal static class NamespaceDoc { } }
namespace TXTextControl.Spell { internal static class NamespaceDoc { } }
namespace TXTextControl.DocumentServer { internal static class NamespaceDoc { } }
namespace TXTextControl.DocumentServer.PDF { internal static class NamespaceDoc { } }
namespace TXTextControl.DocumentServer.Spell { internal static class NamespaceDoc { } }

namespace TXTextControl.DocumentServer.Fields
{
    public enum DialogResult { Ok, Cancel }

    /// <summary>A merge field over an application field of type MERGEFIELD.</summary>
    public class MergeField
    {
        private readonly ApplicationField _field;
        public MergeField(ApplicationField field) { _field = field; }
        public ApplicationField ApplicationField { get { return _field; } }
        public string Name
        {
            get { return _field.Parameters.Length > 0 ? _field.Parameters[0] : string.Empty; }
            set { var p = _field.Parameters.ToList(); if (p.Count == 0) p.Add(value); else p[0] = value; _field.Parameters = p.ToArray(); _field.Text = "«" + value + "»"; }
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            string name = Name;
            return Dialogs.AskText("Merge Field", "Name:", ref name, owner) ? Apply(name) : DialogResult.Cancel;
        }

        private DialogResult Apply(string name) { Name = name; return DialogResult.Ok; }
    }
}
