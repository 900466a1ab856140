/*
 * Stand-in for TX Text Control: writes a document, or a range of it, as RTF - fonts, colours, the style
 * sheet, section and page settings, headers and footers, paragraph and character formats, lists, tables,
 * bookmarks, hyperlinks and other fields, pictures, text frames and drawings (as shapes).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    internal class RtfWriter
    {
        private readonly List<string> _fonts = new List<string>();
        private readonly List<Color> _colors = new List<Color>();

        /// <summary>Writes [start, start+length) of the document; a whole document also carries page settings and headers.</summary>
        internal static string Write(Document doc, int start, int length, bool whole)
        {
            var w = new RtfWriter();
            start = Math.Max(0, Math.Min(start, doc.Length));
            length = Math.Max(0, Math.Min(length, doc.Length - start));
            var body = new StringBuilder();
            var sections = doc.SectionFormats;
            if (whole)
            {
                var s0 = sections[0];
                body.AppendFormat("\\paperw{0}\\paperh{1}\\margl{2}\\margr{3}\\margt{4}\\margb{5}{6}\n",
                    (int)s0.PageWidth, (int)s0.PageHeight, (int)s0.MarginLeft, (int)s0.MarginRight, (int)s0.MarginTop, (int)s0.MarginBottom, s0.Landscape ? "\\landscape" : "");
                w.WriteSection(body, s0);
            }
            w.WriteBody(body, doc, start, start + length, whole);
            var head = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1");
            var styles = w.StyleSheet(doc);
            head.Append("{\\fonttbl");
            for (int i = 0; i < w._fonts.Count; i++)
                head.Append("{\\f").Append(i).Append("\\fnil ").Append(w._fonts[i]).Append(";}");
            head.Append("}\n{\\colortbl;");
            foreach (var c in w._colors)
                head.AppendFormat("\\red{0}\\green{1}\\blue{2};", c.R, c.G, c.B);
            head.Append("}\n").Append(styles).Append(body).Append("}");
            return head.ToString();
        }

        private int FontIndex(string name)
        {
            int i = _fonts.IndexOf(name);
            if (i < 0) { _fonts.Add(name); i = _fonts.Count - 1; }
            return i;
        }

        private int ColorIndex(Color c)
        {
            int i = _colors.FindIndex(x => x.ToArgb() == c.ToArgb());
            if (i < 0) { _colors.Add(c); i = _colors.Count - 1; }
            return i + 1;
        }

        private string StyleSheet(Document doc)
        {
            var sb = new StringBuilder("{\\stylesheet");
            var styles = doc.Root.Styles;
            for (int i = 0; i < styles.Count; i++)
            {
                sb.Append("{\\s").Append(i);
                sb.Append(ParaProps(styles[i].Para, doc)).Append(CharProps(styles[i].Char)).Append(' ');
                sb.Append(Escape(styles[i].Name)).Append(";}");
            }
            return sb.Append("}\n").ToString();
        }

        private void WriteSection(StringBuilder sb, SectionFormatData s)
        {
            sb.AppendFormat("\\sectd{0}\\pgwsxn{1}\\pghsxn{2}\\marglsxn{3}\\margrsxn{4}\\margtsxn{5}\\margbsxn{6}{7}\\cols{8}\\colsx{9}",
                s.BreakKind == SectionBreakKind.BeginAtNewLine ? "\\sbknone" : "\\sbkpage",
                (int)s.PageWidth, (int)s.PageHeight, (int)s.MarginLeft, (int)s.MarginRight, (int)s.MarginTop, (int)s.MarginBottom,
                s.Landscape ? "\\lndscpsxn" : "", s.Columns, s.ColumnDistance);
            if (s.PageBorder != FrameLines.None)
            {
                if ((s.PageBorder & FrameLines.Top) != 0) sb.Append("\\pgbrdrt\\brdrs\\brdrw10");
                if ((s.PageBorder & FrameLines.Left) != 0) sb.Append("\\pgbrdrl\\brdrs\\brdrw10");
                if ((s.PageBorder & FrameLines.Bottom) != 0) sb.Append("\\pgbrdrb\\brdrs\\brdrw10");
                if ((s.PageBorder & FrameLines.Right) != 0) sb.Append("\\pgbrdrr\\brdrs\\brdrw10");
            }
            if (s.HeadersFooters.ContainsKey(HeaderFooterType.FirstPageHeader) || s.HeadersFooters.ContainsKey(HeaderFooterType.FirstPageFooter))
                sb.Append("\\titlepg");
            sb.Append('\n');
            foreach (var kv in s.HeadersFooters)
            {
                string dest = kv.Key == HeaderFooterType.Header ? "header" : kv.Key == HeaderFooterType.Footer ? "footer"
                    : kv.Key == HeaderFooterType.FirstPageHeader ? "headerf" : "footerf";
                sb.Append("{\\").Append(dest).Append(' ');
                WriteBody(sb, kv.Value.Doc, 0, kv.Value.Doc.Length, true);
                sb.Append("\\par}\n");
            }
        }

        private string ParaProps(ParaFormat p, Document doc)
        {
            var sb = new StringBuilder();
            switch (p.Alignment)
            {
                case HorizontalAlignment.Center: sb.Append("\\qc"); break;
                case HorizontalAlignment.Right: sb.Append("\\qr"); break;
                case HorizontalAlignment.Justify: sb.Append("\\qj"); break;
            }
            if (p.LeftIndent != 0) sb.Append("\\li").Append(p.LeftIndent);
            if (p.RightIndent != 0) sb.Append("\\ri").Append(p.RightIndent);
            if (p.HangingIndent != 0) sb.Append("\\fi").Append(-p.HangingIndent);
            if (p.SpaceBefore != 0) sb.Append("\\sb").Append(p.SpaceBefore);
            if (p.SpaceAfter != 0) sb.Append("\\sa").Append(p.SpaceAfter);
            if (p.LineSpacing != 100) sb.Append("\\sl").Append(p.LineSpacing * 240 / 100).Append("\\slmult1");
            if (p.Direction == Direction.RightToLeft) sb.Append("\\rtlpar");
            // Paragraph borders are always single lines of width 10 here, whatever the paragraph's
            // frame line width and style are; TX Text Control's ParagraphFormat has its own
            // settings for these.
            if ((p.Frame & FrameLines.Top) != 0) sb.Append("\\brdrt\\brdrs\\brdrw10");
            if ((p.Frame & FrameLines.Left) != 0) sb.Append("\\brdrl\\brdrs\\brdrw10");
            if ((p.Frame & FrameLines.Bottom) != 0) sb.Append("\\brdrb\\brdrs\\brdrw10");
            if ((p.Frame & FrameLines.Right) != 0) sb.Append("\\brdrr\\brdrs\\brdrw10");
            if ((p.Frame & FrameLines.InnerHorizontal) != 0) sb.Append("\\brdrbtw\\brdrs\\brdrw10");
            foreach (int tab in p.TabPositions) sb.Append("\\tx").Append(tab);
            return sb.ToString();
        }

        private string CharProps(CharFormat c)
        {
            var sb = new StringBuilder();
            sb.Append("\\f").Append(FontIndex(c.FontName)).Append("\\fs").Append(c.FontSize / 10);
            if (c.Bold) sb.Append("\\b");
            if (c.Italic) sb.Append("\\i");
            if (c.Strikeout) sb.Append("\\strike");
            switch (c.Underline)
            {
                case FontUnderlineStyle.None: break;
                case FontUnderlineStyle.Doubled: sb.Append("\\uldb"); break;
                case FontUnderlineStyle.Dotted: sb.Append("\\uld"); break;
                default: sb.Append("\\ul"); break;
            }
            if (c.ForeColor.ToArgb() != Color.Black.ToArgb() && !c.ForeColor.IsEmpty) sb.Append("\\cf").Append(ColorIndex(c.ForeColor));
            if (!c.BackColor.IsEmpty && c.BackColor.A != 0) sb.Append("\\cb").Append(ColorIndex(c.BackColor)).Append("\\highlight").Append(ColorIndex(c.BackColor));
            if (c.Baseline > 0) sb.Append("\\super");
            if (c.Baseline < 0) sb.Append("\\sub");
            return sb.ToString();
        }

        private void WriteBody(StringBuilder sb, Document doc, int start, int end, bool whole)
        {
            string t = doc.Plain;
            var tables = doc.All<Table>().ToList();
            int section = doc.SectionAt(start);
            int pos = start;
            while (pos < end)
            {
                int pStart, pEnd;
                doc.ParagraphBounds(pos, out pStart, out pEnd);
                int segEnd = Math.Min(pEnd, end);
                var para = doc.ParaAt(pos);
                var table = tables.FirstOrDefault(tb => pos >= tb.Pos && pos < tb.Pos + tb.Len);
                if (table != null)
                {
                    WriteRow(sb, doc, table, pos, segEnd, whole);
                }
                else
                {
                    sb.Append("\\pard");
                    int styleIndex = doc.Root.Styles.FindIndex(s => s.Name == para.StyleName);
                    if (styleIndex > 0) sb.Append("\\s").Append(styleIndex);
                    sb.Append(ParaProps(para, doc));
                    WriteList(sb, doc, para, pStart);
                    sb.Append(' ');
                    bool endsPara = segEnd > pos && t[segEnd - 1] == '\n';
                    WriteRuns(sb, doc, pos, endsPara ? segEnd - 1 : segEnd, whole, ref section);
                    if (endsPara) WriteObjectsAt(sb, doc, segEnd - 1, whole);
                    // the paragraph mark keeps its character format: text typed into an empty paragraph takes it
                    if (endsPara) sb.Append('{').Append(CharProps(doc.Chars[segEnd - 1])).Append("\\par}\n");
                }
                pos = segEnd;
            }
            WriteObjectsAt(sb, doc, end, whole);
        }

        private void WriteList(StringBuilder sb, Document doc, ParaFormat p, int paraStart)
        {
            if (p.List == ListType.None) return;
            if (p.List == ListType.Bulleted)
            {
                sb.Append("{\\pntext\\f").Append(FontIndex("Symbol")).Append(' ').Append(Escape(p.BulletCharacter.ToString())).Append("\\tab}");
                sb.Append("{\\*\\pn\\pnlvlblt\\pnf").Append(FontIndex("Symbol")).Append("\\pnindent360{\\pntxtb ").Append(Escape(p.BulletCharacter.ToString())).Append("}}");
                return;
            }
            string fmt = p.NumberFormat == NumberFormat.CapitalLetters ? "\\pnucltr" : p.NumberFormat == NumberFormat.Letters ? "\\pnlcltr"
                : p.NumberFormat == NumberFormat.CapitalRomanNumbers ? "\\pnucrm" : p.NumberFormat == NumberFormat.RomanNumbers ? "\\pnlcrm" : "\\pndec";
            string level = p.List == ListType.Structured ? "\\pnlvl" + p.ListLevel : "\\pnlvlbody";
            sb.Append("{\\pntext ").Append(Escape(PageLayout.ListLabel(doc, paraStart))).Append("\\tab}");
            sb.Append("{\\*\\pn").Append(level).Append(fmt).Append("\\pnstart1\\pnindent360{\\pntxta .}}");
        }

        private void WriteRow(StringBuilder sb, Document doc, Table table, int rowStart, int rowEnd, bool whole)
        {
            string t = doc.Plain;
            int rowIndex = t.Substring(table.Pos, rowStart - table.Pos).Count(ch => ch == '\n');
            bool last = rowEnd > rowStart && t[rowEnd - 1] == '\n';
            int contentEnd = last ? rowEnd - 1 : rowEnd;
            var cells = Table.CellsOf(t, rowStart, contentEnd);
            var sec = doc.SectionFormats[0];
            int width = (int)((sec.Landscape ? sec.PageHeight : sec.PageWidth) - sec.MarginLeft - sec.MarginRight);
            sb.Append("\\trowd\\trgaph108");
            if (table.ID != 0) sb.Append("{\\*\\txtableid ").Append(table.ID).Append('}');
            for (int c = 0; c < cells.Count; c++)
            {
                var cf = table.GetCellFormat(rowIndex + 1, c + 1);
                sb.Append(cf.VerticalAlignment == VerticalAlignment.Center ? "\\clvertalc" : cf.VerticalAlignment == VerticalAlignment.Bottom ? "\\clvertalb" : "\\clvertalt");
                // Every cell gets single-line borders on all four sides and a fixed gap, whatever
                // the cell's format says; TX Text Control takes each cell's border widths from its
                // TableCellFormat instead.
                sb.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs");
                // Cell widths are the first section's text width split evenly by cell count, so 3
                // cells on a 9000-twip text width end at 3000, 6000 and 9000; TX Text Control
                // keeps each cell's own width.
                sb.Append("\\cellx").Append(width * (c + 1) / cells.Count);
            }
            sb.Append('\n');
            int section = 0;
            foreach (var cell in cells)
            {
                sb.Append("\\pard\\intbl").Append(ParaProps(doc.ParaAt(cell[0]), doc)).Append(' ');
                WriteRuns(sb, doc, cell[0], cell[1], whole, ref section);
                sb.Append("\\cell ");
            }
            sb.Append("\\row\n");
        }

        private void WriteRuns(StringBuilder sb, Document doc, int start, int end, bool whole, ref int section)
        {
            string t = doc.Plain;
            var fields = doc.Objects.OfType<TextField>().Where(f => !(f is DocumentTarget) && f.Len > 0 && f.Pos >= start && f.Pos + f.Len <= end).OrderBy(f => f.Pos).ToList();
            int pos = start;
            while (pos < end)
            {
                WriteObjectsAt(sb, doc, pos, whole);
                var field = fields.FirstOrDefault(f => f.Pos == pos);
                if (field != null)
                {
                    sb.Append("{\\field{\\*\\fldinst ").Append(FieldInstruction(field)).Append("}{\\fldrslt ");
                    WritePlainRuns(sb, doc, pos, field.Pos + field.Len, ref section);
                    sb.Append("}}");
                    fields.Remove(field);
                    pos = field.Pos + field.Len;
                    continue;
                }
                int next = end;
                foreach (var f in fields) if (f.Pos > pos) { next = Math.Min(next, f.Pos); break; }
                foreach (var o in doc.Objects)
                {
                    if (o.Pos > pos && o.Pos < next && (o is DocumentTarget || o is FrameBase)) next = o.Pos;
                    if (o is DocumentTarget && o.Pos + o.Len > pos && o.Pos + o.Len < next) next = o.Pos + o.Len;
                }
                WritePlainRuns(sb, doc, pos, next, ref section);
                pos = next;
            }
        }

        private string FieldInstruction(TextField f)
        {
            if (f is HypertextLink) return "HYPERLINK \"" + Escape(((HypertextLink)f).Target ?? "") + "\"";
            if (f is DocumentLink) return "HYPERLINK \\\\l \"" + Escape(((DocumentLink)f).TargetName ?? "") + "\"";
            if (f is PageNumberField) return ((PageNumberField)f).ShowNumberOfPages ? "NUMPAGES" : "PAGE";
            if (f is ApplicationField) return Escape(((ApplicationField)f).TypeName + " " + string.Join(" ", ((ApplicationField)f).Parameters));
            return "TXFIELD \"" + Escape(f.Name ?? "") + "\" " + f.ID;
        }

        /// <summary>Bookmarks, pictures, frames and drawings anchored at a position.</summary>
        private void WriteObjectsAt(StringBuilder sb, Document doc, int pos, bool whole)
        {
            foreach (var o in doc.Objects.ToList())
            {
                var target = o as DocumentTarget;
                if (target != null)
                {
                    // the id follows the end of a bookmark in a destination of the stand-in's own, which other readers skip
                    if (target.Pos + target.Len == pos && target.Len > 0) sb.Append("{\\*\\bkmkend ").Append(Escape(target.TargetName)).Append("}{\\*\\txbkmkid ").Append(target.ID).Append('}');
                    if (target.Pos == pos)
                    {
                        sb.Append("{\\*\\bkmkstart ").Append(Escape(target.TargetName)).Append('}');
                        if (target.Len == 0) sb.Append("{\\*\\bkmkend ").Append(Escape(target.TargetName)).Append("}{\\*\\txbkmkid ").Append(target.ID).Append('}');
                    }
                }
                var frame = o as FrameBase;
                if (frame != null && frame.Pos == pos)
                    WriteFrame(sb, frame, whole);
            }
        }

        private void WriteFrame(StringBuilder sb, FrameBase frame, bool whole)
        {
            var image = frame as Image;
            if (image != null && frame.InsertionMode == FrameInsertionMode.AsCharacter)
            {
                sb.Append(Pict(image));
                return;
            }
            int left = frame.Location.X, top = frame.Location.Y;
            sb.AppendFormat("{{\\shp{{\\*\\shpinst\\shpleft{0}\\shptop{1}\\shpright{2}\\shpbottom{3}\\shpz{4}", left, top, left + frame.Size.Width, top + frame.Size.Height, frame.ZIndex);
            sb.Append(Prop("txKind", frame.GetType().Name)).Append(Prop("txName", frame.Name ?? "")).Append(Prop("txID", frame.ID.ToString()));
            sb.Append(Prop("txInsertionMode", ((int)frame.InsertionMode).ToString())).Append(Prop("txAlignment", ((int)frame.Alignment).ToString()));
            var drawing = frame as DrawingFrame;
            if (drawing != null)
                sb.Append(Prop("txDrawing", drawing.SaveShapes()));
            if (image != null)
                sb.Append("{\\sp{\\sn pib}{\\sv ").Append(Pict(image)).Append("}}");
            var textFrame = frame as TextFrame;
            if (textFrame != null)
            {
                sb.Append("{\\shptxt ");
                WriteBody(sb, textFrame.Content, 0, textFrame.Content.Length, whole);
                sb.Append("}");
            }
            sb.Append("}}");
        }

        private static string Prop(string name, string value)
        {
            return "{\\sp{\\sn " + name + "}{\\sv " + Escape(value) + "}}";
        }

        private static string Pict(Image image)
        {
            byte[] png = image.PngBytes();
            var sb = new StringBuilder("{\\pict\\pngblip");
            sb.Append("\\picwgoal").Append(image.Size.Width).Append("\\pichgoal").Append(image.Size.Height);
            if (!string.IsNullOrEmpty(image.Name)) sb.Append("{\\*\\picprop{\\sp{\\sn wzName}{\\sv ").Append(Escape(image.Name)).Append("}}}");
            sb.Append('\n');
            for (int i = 0; i < png.Length; i++)
            {
                sb.Append(png[i].ToString("x2"));
                if (i % 64 == 63) sb.Append('\n');
            }
            return sb.Append('}').ToString();
        }

        private void WritePlainRuns(StringBuilder sb, Document doc, int start, int end, ref int section)
        {
            string t = doc.Plain;
            int i = start;
            while (i < end)
            {
                var cf = doc.Chars[i];
                int j = i;
                var run = new StringBuilder();
                while (j < end && (doc.Chars[j] == cf || doc.Chars[j].SameAs(cf)))
                {
                    char ch = t[j];
                    if (ch == '\x1d')
                    {
                        if (run.Length > 0) break;
                        section++;
                        sb.Append("\\sect ");
                        if (section < doc.SectionFormats.Count) WriteSection(sb, doc.SectionFormats[section]);
                        j++;
                        i = j;
                        continue;
                    }
                    run.Append(EscapeChar(ch));
                    j++;
                }
                if (run.Length > 0)
                    sb.Append('{').Append(CharProps(cf)).Append(' ').Append(run).Append('}');
                i = Math.Max(j, i + (run.Length == 0 && j == i ? 1 : 0));
            }
        }

        internal static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s ?? string.Empty) sb.Append(EscapeChar(ch));
            return sb.ToString();
        }

        private static string EscapeChar(char ch)
        {
            switch (ch)
            {
                case '\\': return "\\\\";
                case '{': return "\\{";
                case '}': return "\\}";
                case '\t': return "\\tab ";
                case '\v': return "\\line ";
                case '\f': return "\\page ";
                case '\x0e': return "\\column ";
                case '\n': return "\\par ";
                case '\a': return "\\tab ";
            }
            if (ch > 127) return "\\u" + (short)ch + "?";
            if (ch < 32) return string.Empty;
            return ch.ToString();
        }
    }
}
