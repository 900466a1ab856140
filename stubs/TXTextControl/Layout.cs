/*
 * Stand-in for TX Text Control: lays a document out on pages (line wrapping by text measured in the PDF's fonts, page and
 * section breaks, tables, lists, pictures, headers and footers with page numbers) and draws the pages on
 * a canvas - System.Drawing for printing and PDFsharp for PDF. Lines, pages, input positions and
 * character bounds are read from this layout. All coordinates are twips on the page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    /// <summary>What pages are drawn on.</summary>
    internal interface IPageCanvas
    {
        void Text(string text, CharFormat format, float x, float y);
        void Picture(Bitmap bitmap, RectangleF rect);
        void Rect(RectangleF rect, Color line, Color fill, float width);
        void Line(float x1, float y1, float x2, float y2, Color color, float width);
        void Polygon(PointF[] points, Color line, Color fill, float width);
    }

    internal class PageLayout
    {
        internal class Run { public int Start, Length; public float X, Width; public CharFormat Format; public Image Picture; public string Text; }
        internal class LineBox
        {
            public int Page, Start, Length, Section; public float X, Y, Width, Height, Ascent; public List<Run> Runs = new List<Run>(); public ParaFormat Para; public bool FirstOfPara; public string Label;
            /// <summary>The box of a table row (its label is "\arow" and the number of cells), not a line of text.</summary>
            public bool IsRow { get { return Label != null && Label.StartsWith("\arow"); } }
        }

        internal readonly List<LineBox> Lines = new List<LineBox>();
        internal readonly List<int> PageSections = new List<int>();
        internal int Pages { get { return Math.Max(1, PageSections.Count); } }
        private readonly Document _doc;
        private int _version = -1;
        private static readonly Dictionary<Document, PageLayout> Cache = new Dictionary<Document, PageLayout>();

        private PageLayout(Document doc) { _doc = doc; }

        internal static PageLayout Of(Document doc)
        {
            PageLayout l;
            lock (Cache)
            {
                if (!Cache.TryGetValue(doc, out l)) Cache[doc] = l = new PageLayout(doc);
                if (Cache.Count > 50) { Cache.Clear(); Cache[doc] = l; }
            }
            if (l._version != doc.Version) { l.Build(); l._version = doc.Version; }
            return l;
        }

        internal static float TextWidth(string s, CharFormat f)
        {
            // Widths come from the PDF fonts this stub measures with, not from TX Text Control's
            // own text engine, so line breaks, line counts and page numbers computed here can
            // differ from those the real control produces for the same text.
            return string.IsNullOrEmpty(s) ? 0 : Pdf.TextWidth(s, f);
        }

        /// <summary>
        /// Line height here is a fixed 1.2 times the font size, whereas TX Text Control takes line
        /// height from the metrics of the actual font; tall or unusual fonts can therefore lay out
        /// differently from the real control.
        /// </summary>
        private static float LineHeight(CharFormat f) { return f.FontSize * 1.2f; }

        internal static string ListLabel(Document doc, int paraStart)
        {
            var p = doc.ParaAt(paraStart);
            if (p.List == ListType.Bulleted) return p.BulletCharacter == '·' ? "\u2022" : p.BulletCharacter.ToString();
            if (p.List == ListType.None) return "";
            int n = 1;
            var paras = doc.ParagraphList();
            int index = paras.FindIndex(x => x[0] == paraStart);
            for (int i = index - 1; i >= 0; i--)
            {
                var q = doc.ParaAt(paras[i][0]);
                if (q.List != p.List || q.NumberFormat != p.NumberFormat) break;
                if (p.List == ListType.Structured && q.ListLevel < p.ListLevel) break;
                if (p.List != ListType.Structured || q.ListLevel == p.ListLevel) n++;
            }
            return Number(n, p.NumberFormat) + ".";
        }

        internal static string Number(int n, NumberFormat f)
        {
            switch (f)
            {
                case NumberFormat.Letters: return ((char)('a' + (n - 1) % 26)).ToString();
                case NumberFormat.CapitalLetters: return ((char)('A' + (n - 1) % 26)).ToString();
                case NumberFormat.RomanNumbers: return Roman(n).ToLowerInvariant();
                case NumberFormat.CapitalRomanNumbers: return Roman(n);
                default: return n.ToString();
            }
        }

        private static string Roman(int n)
        {
            var values = new[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            var digits = new[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var s = "";
            for (int i = 0; i < values.Length; i++) while (n >= values[i]) { s += digits[i]; n -= values[i]; }
            return s;
        }

        private void Build()
        {
            Lines.Clear();
            PageSections.Clear();
            string t = _doc.Plain;
            int section = 0;
            var sf = _doc.SectionFormats[0];
            if (_doc.FrameWidth > 0)
                sf = new SectionFormatData { PageWidth = _doc.FrameWidth, MarginLeft = 0, MarginRight = 0, MarginTop = 0, PageHeight = 1e9 };
            else if (_doc.Owner != null && _doc.Owner != _doc)
            {
                var main = _doc.Owner.SectionFormats[0];
                sf = new SectionFormatData { PageWidth = main.PageWidth, MarginLeft = main.MarginLeft, MarginRight = main.MarginRight, MarginTop = main.MarginTop, PageHeight = 1e9 };
            }
            int page = 1;
            PageSections.Add(0);
            float y = (float)sf.MarginTop;
            var tables = _doc.All<Table>().ToList();
            var images = _doc.Objects.OfType<Image>().Where(i => i.InsertionMode == FrameInsertionMode.AsCharacter).ToList();
            Action newPage = () => { page++; PageSections.Add(section); y = (float)sf.MarginTop; };
            foreach (var p in _doc.ParagraphList())
            {
                var para = _doc.ParaAt(p[0]);
                float width = (float)(sf.PageWidth - sf.MarginLeft - sf.MarginRight);
                float bottom = (float)(sf.PageHeight - sf.MarginBottom);
                var table = tables.FirstOrDefault(tb => p[0] >= tb.Pos && p[0] < tb.Pos + tb.Len);
                y += para.SpaceBefore;
                if (table != null)
                {
                    var cells = Table.CellsOf(t, p[0], p[1]);
                    float cellWidth = width / cells.Count;
                    var rowLines = new List<LineBox>();
                    float rowHeight = 0;
                    for (int c = 0; c < cells.Count; c++)
                    {
                        var lines = Wrap(t, cells[c][0], cells[c][1], (float)sf.MarginLeft + c * cellWidth + 60, cellWidth - 120, para, images, "");
                        float h = lines.Sum(l => l.Height);
                        rowHeight = Math.Max(rowHeight, h + 60);
                        rowLines.AddRange(lines.Select(l => { l.Section = c; return l; }));
                    }
                    if (y + rowHeight > bottom && y > sf.MarginTop) newPage();
                    var cellY = new float[cells.Count];
                    foreach (var l in rowLines)
                    {
                        int c = l.Section;
                        l.Y = y + 30 + cellY[c];
                        cellY[c] += l.Height;
                        l.Page = page;
                        l.Section = section;
                        Lines.Add(l);
                    }
                    var rowBox = new LineBox { Page = page, Start = p[0], Length = 0, X = (float)sf.MarginLeft, Y = y, Width = width, Height = rowHeight, Para = para, Section = section, Label = "\arow" + cells.Count };
                    Lines.Add(rowBox);
                    y += rowHeight;
                }
                else
                {
                    string label = ListLabel(_doc, p[0]);
                    float left = (float)sf.MarginLeft + para.LeftIndent + (label.Length > 0 ? 360 : 0);
                    float avail = width - para.LeftIndent - para.RightIndent - (label.Length > 0 ? 360 : 0);
                    var lines = Wrap(t, p[0], p[1], left, avail, para, images, label);
                    foreach (var l in lines)
                    {
                        if (y + l.Height > bottom && y > sf.MarginTop) newPage();
                        l.Y = y;
                        l.Page = page;
                        l.Section = section;
                        Lines.Add(l);
                        y += l.Height;
                        int breakAt = t.IndexOfAny(new[] { '\f', '\x1d' }, l.Start, l.Length);
                        if (breakAt >= 0)
                        {
                            if (t[breakAt] == '\x1d' && _doc.FrameWidth == 0)
                            {
                                section = Math.Min(section + 1, _doc.SectionFormats.Count - 1);
                                sf = _doc.SectionFormats[section];
                                if (sf.BreakKind == SectionBreakKind.BeginAtNewLine) continue;
                            }
                            newPage();
                        }
                    }
                }
                y += para.SpaceAfter;
            }
        }

        /// <summary>Wraps [start, end) into lines of the given width; '\f', '\v' and section breaks end a line.</summary>
        private List<LineBox> Wrap(string t, int start, int end, float left, float width, ParaFormat para, List<Image> images, string label)
        {
            var lines = new List<LineBox>();
            var line = new LineBox { Start = start, X = left, Width = width, Para = para, FirstOfPara = true, Label = label };
            float x = 0;
            float spacing = para.LineSpacing / 100f;
            Action<int> close = next =>
            {
                line.Length = next - line.Start;
                float h = line.Runs.Count == 0 ? LineHeight(_doc.CharAt(line.Start)) : line.Runs.Max(r => r.Picture != null ? r.Picture.Size.Height + 60 : LineHeight(r.Format));
                line.Height = h * spacing;
                line.Ascent = line.Runs.Count == 0 ? h : line.Runs.Max(r => r.Picture != null ? r.Picture.Size.Height : r.Format.FontSize);
                lines.Add(line);
                line = new LineBox { Start = next, X = left, Width = width, Para = para };
                x = 0;
            };
            int i = start;
            while (i < end)
            {
                char c = t[i];
                var pic = images.FirstOrDefault(im => im.Pos == i);
                if (pic != null && !line.Runs.Any(r => r.Picture == pic))
                {
                    if (x + pic.Size.Width > width && x > 0) close(i);
                    line.Runs.Add(new Run { Start = i, Length = 0, X = x, Width = pic.Size.Width, Picture = pic, Format = _doc.CharAt(i) });
                    x += pic.Size.Width;
                }
                if (c == '\f' || c == '\v' || c == '\x1d' || c == '\x0e') { close(i + 1); i++; continue; }
                int j = i;
                var f = _doc.Chars[i];
                while (j < end && _doc.Chars[j] == f && t[j] != '\f' && t[j] != '\v' && t[j] != '\x1d' && t[j] != '\x0e' && t[j] != ' ' && !images.Any(im => im.Pos == j && j != i)) j++;
                if (j < end && t[j] == ' ' && _doc.Chars[j] == f) j++;
                if (j == i) j = i + 1;
                string word = t.Substring(i, j - i).Replace('\t', ' ');
                float w = TextWidth(word, f);
                if (x + w > width && x > 0) close(i);
                if (w > width && word.Length > 1)
                {
                    // a word longer than the line is broken by characters
                    int k = word.Length;
                    while (k > 1 && TextWidth(word.Substring(0, k), f) > width - x) k--;
                    word = word.Substring(0, k);
                    j = i + k;
                    w = TextWidth(word, f);
                }
                line.Runs.Add(new Run { Start = i, Length = j - i, X = x, Width = w, Format = f, Text = word });
                x += w;
                i = j;
            }
            if (lines.Count == 0 || line.Runs.Count > 0 || line.Start < end) close(end);
            else if (lines.Count > 0 && lines[lines.Count - 1].Start + lines[lines.Count - 1].Length < end) close(end);
            // alignment
            foreach (var l in lines)
            {
                float used = l.Runs.Count == 0 ? 0 : l.Runs.Max(r => r.X + r.Width);
                float shift = para.Alignment == HorizontalAlignment.Center ? (width - used) / 2 : para.Alignment == HorizontalAlignment.Right ? width - used : 0;
                if (para.Direction == Direction.RightToLeft && para.Alignment == HorizontalAlignment.Left) shift = width - used;
                foreach (var r in l.Runs) r.X += Math.Max(0, shift);
            }
            return lines;
        }

        internal int PageOf(int pos)
        {
            var line = LineAt(pos);
            return line == null ? 1 : line.Page;
        }

        internal int LineOf(int pos)
        {
            var line = LineAt(pos);
            return line == null ? 1 : Lines.IndexOf(line) + 1;
        }

        internal LineBox LineAt(int pos)
        {
            LineBox found = null;
            foreach (var l in Lines)
            {
                if (l.IsRow) continue;
                if (l.Start <= pos) found = l;
            }
            return found;
        }

        /// <summary>Location of a position on its page, in twips.</summary>
        internal Point LocationOf(int pos)
        {
            var l = LineAt(pos);
            if (l == null) return Point.Empty;
            var run = l.Runs.LastOrDefault(r => r.Start <= pos);
            float x = l.X;
            if (run != null)
            {
                int n = Math.Min(pos - run.Start, run.Text == null ? 0 : run.Text.Length);
                x += run.X + (run.Text == null ? 0 : TextWidth(run.Text.Substring(0, n), run.Format));
            }
            return new Point((int)x, (int)l.Y);
        }

        internal Rectangle BoundsOf(int pos)
        {
            var l = LineAt(pos);
            var at = LocationOf(pos);
            float w = pos < _doc.Length ? TextWidth(_doc.Text[pos].ToString(), _doc.Chars[pos]) : 0;
            return new Rectangle(at.X, at.Y, (int)w, l == null ? 0 : (int)l.Height);
        }

        /// <summary>The text position nearest to a point (twips) on a page.</summary>
        internal int PositionAt(int page, Point pt)
        {
            var candidates = Lines.Where(l => l.Page == page && !l.IsRow).ToList();
            if (candidates.Count == 0) return 0;
            var line = candidates.FirstOrDefault(l => pt.Y >= l.Y && pt.Y < l.Y + l.Height) ?? (pt.Y < candidates[0].Y ? candidates[0] : candidates[candidates.Count - 1]);
            int best = line.Start;
            foreach (var r in line.Runs)
            {
                if (r.Text == null) continue;
                for (int k = 0; k <= r.Text.Length; k++)
                    if (line.X + r.X + TextWidth(r.Text.Substring(0, k), r.Format) <= pt.X) best = r.Start + k;
            }
            return best;
        }

        /// <summary>Draws one page (1-based).</summary>
        internal void Draw(IPageCanvas canvas, int page)
        {
            int section = page - 1 < PageSections.Count ? PageSections[page - 1] : 0;
            var sf = _doc.SectionFormats[Math.Min(section, _doc.SectionFormats.Count - 1)];
            if (sf.PageBorder != FrameLines.None)
                canvas.Rect(new RectangleF((float)sf.MarginLeft - 120, (float)sf.MarginTop - 120, (float)(sf.PageWidth - sf.MarginLeft - sf.MarginRight) + 240,
                    (float)(sf.PageHeight - sf.MarginTop - sf.MarginBottom) + 240), Color.Black, Color.Empty, 15);
            DrawHeaderFooter(canvas, sf, page, true);
            DrawHeaderFooter(canvas, sf, page, false);
            foreach (var frame in _doc.Objects.OfType<FrameBase>().Where(f => (f.InsertionMode & FrameInsertionMode.BelowTheText) != 0 && PageOf(f.Pos) == page).OrderBy(f => f.ZIndex))
                DrawFrame(canvas, frame, sf);
            foreach (var l in Lines.Where(l => l.Page == page))
                DrawLine(canvas, l, _doc, page, Pages);
            foreach (var frame in _doc.Objects.OfType<FrameBase>().Where(f => f.InsertionMode != FrameInsertionMode.AsCharacter && (f.InsertionMode & FrameInsertionMode.BelowTheText) == 0 && PageOf(f.Pos) == page).OrderBy(f => f.ZIndex))
                DrawFrame(canvas, frame, sf);
        }

        private static void DrawLine(IPageCanvas canvas, LineBox l, Document doc, int page, int pages)
        {
            if (l.IsRow)
            {
                int cells = int.Parse(l.Label.Substring(4));
                canvas.Rect(new RectangleF(l.X, l.Y, l.Width, l.Height), Color.Gray, Color.Empty, 10);
                for (int c = 1; c < cells; c++) canvas.Line(l.X + c * l.Width / cells, l.Y, l.X + c * l.Width / cells, l.Y + l.Height, Color.Gray, 10);
                return;
            }
            if (l.FirstOfPara && !string.IsNullOrEmpty(l.Label))
                canvas.Text(l.Label, doc.CharAt(l.Start), l.X - 360, l.Y + l.Ascent - doc.CharAt(l.Start).FontSize);
            if ((l.Para.Frame & FrameLines.Top) != 0 && l.FirstOfPara) canvas.Line(l.X, l.Y, l.X + l.Width, l.Y, Color.Black, 10);
            if ((l.Para.Frame & FrameLines.Bottom) != 0) canvas.Line(l.X, l.Y + l.Height, l.X + l.Width, l.Y + l.Height, Color.Black, 10);
            if ((l.Para.Frame & FrameLines.Left) != 0) canvas.Line(l.X - 60, l.Y, l.X - 60, l.Y + l.Height, Color.Black, 10);
            if ((l.Para.Frame & FrameLines.Right) != 0) canvas.Line(l.X + l.Width, l.Y, l.X + l.Width, l.Y + l.Height, Color.Black, 10);
            var pageFields = doc.Objects.OfType<PageNumberField>().ToList();
            foreach (var r in l.Runs)
            {
                if (r.Picture != null)
                {
                    canvas.Picture(r.Picture.Bitmap, new RectangleF(l.X + r.X, l.Y + l.Ascent - r.Picture.Size.Height, r.Picture.Size.Width, r.Picture.Size.Height));
                    continue;
                }
                string text = r.Text;
                var field = pageFields.FirstOrDefault(f => r.Start >= f.Pos && r.Start < f.Pos + f.Len);
                if (field != null) text = Number(field.ShowNumberOfPages ? pages : page + field.StartNumber - 1, field.NumberFormat);
                float baseline = l.Y + l.Ascent - r.Format.FontSize + (r.Format.Baseline > 0 ? -r.Format.FontSize / 3f : r.Format.Baseline < 0 ? r.Format.FontSize / 3f : 0);
                if (!r.Format.BackColor.IsEmpty && r.Format.BackColor.A != 0)
                    canvas.Rect(new RectangleF(l.X + r.X, l.Y, r.Width, l.Height), Color.Empty, r.Format.BackColor, 0);
                canvas.Text(text, r.Format, l.X + r.X, baseline);
            }
        }

        private void DrawHeaderFooter(IPageCanvas canvas, SectionFormatData sf, int page, bool header)
        {
            HeaderFooter hf = null;
            bool first = PageSections.IndexOf(PageSections[page - 1]) == page - 1;
            if (first) sf.HeadersFooters.TryGetValue(header ? HeaderFooterType.FirstPageHeader : HeaderFooterType.FirstPageFooter, out hf);
            if (hf == null) sf.HeadersFooters.TryGetValue(header ? HeaderFooterType.Header : HeaderFooterType.Footer, out hf);
            if (hf == null) return;
            var inner = Of(hf.Doc);
            float top = header ? (float)sf.MarginTop / 3 : (float)(sf.PageHeight - sf.MarginBottom * 2 / 3);
            foreach (var l in inner.Lines)
            {
                var copy = new LineBox { X = l.X, Y = l.Y - (float)hf.Doc.SectionFormats[0].MarginTop + top, Width = l.Width, Height = l.Height, Ascent = l.Ascent, Runs = l.Runs, Para = l.Para, Label = l.Label, Start = l.Start, FirstOfPara = l.FirstOfPara };
                DrawLine(canvas, copy, hf.Doc, page, Pages);
            }
        }

        private void DrawFrame(IPageCanvas canvas, FrameBase frame, SectionFormatData sf)
        {
            var rect = new RectangleF(frame.Location.X, frame.Location.Y, frame.Size.Width, frame.Size.Height);
            if ((frame.InsertionMode & FrameInsertionMode.CenterHorizontally) != 0)
                rect.X = (float)(sf.PageWidth - rect.Width) / 2;
            var image = frame as Image;
            if (image != null) { canvas.Picture(image.Bitmap, rect); return; }
            var textFrame = frame as TextFrame;
            if (textFrame != null)
            {
                canvas.Rect(rect, Color.Black, Color.White, 10);
                var inner = Of(textFrame.Content);
                float dy = rect.Y + 60 - (float)textFrame.Content.SectionFormats[0].MarginTop;
                float dx = rect.X + 60 - (float)textFrame.Content.SectionFormats[0].MarginLeft;
                foreach (var l in inner.Lines.Where(x => x.Y + dy < rect.Bottom))
                    DrawLine(canvas, new LineBox { X = l.X + dx, Y = l.Y + dy, Width = Math.Min(l.Width, rect.Width - 120), Height = l.Height, Ascent = l.Ascent, Runs = l.Runs, Para = l.Para, Label = l.Label, Start = l.Start, FirstOfPara = l.FirstOfPara }, textFrame.Content, 1, 1);
                return;
            }
            var drawing = frame as DrawingFrame;
            if (drawing != null && drawing.Drawing is Drawing.TXDrawingControl)
                TXDrawing.ShapeRenderer.Draw(canvas, (Drawing.TXDrawingControl)drawing.Drawing, rect);
        }
    }
}
