/*
 * Stand-in for TX Text Control: loading and saving in the formats the code asks for. RTF is the
 * stand-in's own reader and writer (RtfReader/RtfWriter), and its internal format is that RTF in UTF-8;
 * plain text and a plain HTML are written and read here; DOCX goes through DocumentFormat.OpenXml and PDF
 * through PDFsharp (see Docx.cs and Pdf.cs). The binary .doc format is written as RTF, which word
 * processors open under that name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl
{
    internal static class Formats
    {
        /// <summary>Reads string data into a new fragment of the given document.</summary>
        internal static Document Read(string data, StringStreamType type, Document owner)
        {
            switch (type)
            {
                case StringStreamType.RichTextFormat: return RtfReader.ReadFragment(data, owner);
                case StringStreamType.HTMLFormat: return Html.Read(data, owner);
                // CascadingStylesheet and XMLFormat data is inserted here as literal plain text in
                // this stub, unlike TX Text Control, which parses a style sheet or XML for these
                // types.
                default:
                    var frag = NewFragment(owner);
                    frag.Insert(0, data ?? string.Empty, owner.PendingFormat ?? owner.CharAt(owner.SelStart), owner.ParaAt(owner.SelStart));
                    return frag;
            }
        }

        internal static Document NewFragment(Document owner)
        {
            var frag = new Document(owner.Root == owner ? null : owner.Root);
            frag.DefaultChar = owner.DefaultChar;
            frag.Styles.Clear();
            return frag;
        }

        internal static string Write(Document doc, int start, int length, StringStreamType type, bool whole)
        {
            switch (type)
            {
                case StringStreamType.RichTextFormat: return RtfWriter.Write(doc, start, length, whole);
                case StringStreamType.HTMLFormat: return Html.Write(doc, start, length);
                // Any type other than RTF and HTML gives plain text in this stub,
                // CascadingStylesheet and XMLFormat included, whereas TX Text Control returns the
                // style sheet as CSS for CascadingStylesheet and the text as XML for XMLFormat.
                default: return PlainText(doc, start, length);
            }
        }

        internal static string PlainText(Document doc, int start, int length)
        {
            var sb = new StringBuilder();
            foreach (char c in doc.Plain.Substring(start, length))
            {
                switch (c)
                {
                    case '\n': sb.Append("\r\n"); break;
                    case '\a': sb.Append('\t'); break;
                    case '\v': sb.Append("\r\n"); break;
                    case '\x1d': case '\x0e': break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Writes a whole document to a stream.</summary>
        internal static void Save(Document doc, Stream stream, StreamType type)
        {
            byte[] bytes;
            switch (type)
            {
                case StreamType.WordprocessingML: Docx.Write(doc, stream); return;
                case StreamType.AdobePDF: Pdf.Write(doc, stream); return;
                case StreamType.PlainText: bytes = Encoding.UTF8.GetBytes(PlainText(doc, 0, doc.Length)); break;
                case StreamType.HTMLFormat: bytes = Encoding.UTF8.GetBytes(Html.Write(doc, 0, doc.Length)); break;
                case StreamType.InternalUnicodeFormat: case StreamType.InternalFormat:
                    bytes = Encoding.UTF8.GetBytes(RtfWriter.Write(doc, 0, doc.Length, true)); break;
                // XMLFormat also falls to this branch and is saved as RTF in this stub, whereas TX
                // Text Control writes XML for it.
                default: bytes = Encoding.ASCII.GetBytes(RtfWriter.Write(doc, 0, doc.Length, true)); break;
            }
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Replaces the document by the contents of a stream.</summary>
        internal static void Load(Document doc, Stream stream, StreamType type)
        {
            if (type == StreamType.WordprocessingML)
            {
                var frag = Docx.Read(stream, doc);
                LoadFragment(doc, frag);
                return;
            }
            if (type == StreamType.AdobePDF)
                throw new NotSupportedException("PDF documents can be saved, not loaded.");
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            byte[] bytes = ms.ToArray();
            string text = type == StreamType.PlainText || type == StreamType.HTMLFormat || type == StreamType.InternalUnicodeFormat
                ? DecodeText(bytes) : Encoding.GetEncoding(1252).GetString(bytes);
            switch (type)
            {
                case StreamType.PlainText: LoadString(doc, text, StringStreamType.PlainText); break;
                case StreamType.HTMLFormat: LoadString(doc, text, StringStreamType.HTMLFormat); break;
                // XMLFormat bytes are parsed as RTF in this stub, unlike TX Text Control, which
                // reads them as XML.
                default: LoadString(doc, text, StringStreamType.RichTextFormat); break;
            }
        }

        private static string DecodeText(byte[] bytes)
        {
            using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
                return reader.ReadToEnd();
        }

        /// <summary>Replaces the whole document by string data.</summary>
        internal static void LoadString(Document doc, string data, StringStreamType type)
        {
            if (type == StringStreamType.RichTextFormat)
            {
                RtfReader.LoadWhole(data, doc);
                return;
            }
            doc.Clear(true);
            var frag = Read(data, type, doc);
            doc.InsertFragment(0, frag);
        }

        internal static void LoadFragment(Document doc, Document frag)
        {
            doc.Clear(true);
            if (frag.SectionFormats.Count > 0)
            {
                doc.SectionFormats.Clear();
                doc.SectionFormats.AddRange(frag.SectionFormats);
                foreach (var s in doc.SectionFormats) foreach (var hf in s.HeadersFooters.Values) hf.Attach(doc);
            }
            doc.InsertFragment(0, frag);
        }
    }

    /// <summary>A plain HTML writer and reader: paragraphs, character formats, lists, tables, links, bookmarks, pictures.</summary>
    internal static class Html
    {
        internal static string Write(Document doc, int start, int length)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body>\n");
            string t = doc.Plain;
            int end = start + length;
            var tables = doc.All<Table>().ToList();
            int pos = start;
            Table openTable = null;
            string openList = null;
            while (pos < end)
            {
                int ps, pe;
                doc.ParagraphBounds(pos, out ps, out pe);
                int segEnd = Math.Min(pe, end);
                int contentEnd = segEnd > pos && t[segEnd - 1] == '\n' ? segEnd - 1 : segEnd;
                var para = doc.ParaAt(pos);
                var table = tables.FirstOrDefault(tb => pos >= tb.Pos && pos < tb.Pos + tb.Len);
                if (table != openTable)
                {
                    if (openTable != null) sb.Append("</table>\n");
                    if (table != null) sb.Append("<table border=\"1\" style=\"border-collapse:collapse\">\n");
                    openTable = table;
                }
                string list = para.List == ListType.None || table != null ? null : para.List == ListType.Bulleted ? "ul" : "ol";
                if (list != openList)
                {
                    if (openList != null) sb.Append("</").Append(openList).Append(">\n");
                    if (list != null) sb.Append('<').Append(list).Append(">\n");
                    openList = list;
                }
                if (table != null)
                {
                    sb.Append("<tr>");
                    foreach (var cell in Table.CellsOf(t, pos, contentEnd))
                    {
                        sb.Append("<td>");
                        Runs(sb, doc, cell[0], cell[1]);
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>\n");
                }
                else
                {
                    string tag = list != null ? "li" : HeadingTag(para.StyleName);
                    sb.Append('<').Append(tag).Append(" style=\"").Append(ParaStyle(para)).Append("\">");
                    Runs(sb, doc, pos, contentEnd);
                    if (contentEnd == pos) sb.Append("<br>");
                    sb.Append("</").Append(tag).Append(">\n");
                }
                pos = segEnd;
            }
            if (openTable != null) sb.Append("</table>\n");
            if (openList != null) sb.Append("</").Append(openList).Append(">\n");
            return sb.Append("</body></html>\n").ToString();
        }

        private static string HeadingTag(string style)
        {
            var m = Regex.Match(style ?? "", @"^heading (\d)$", RegexOptions.IgnoreCase);
            return m.Success ? "h" + m.Groups[1].Value : "p";
        }

        private static string ParaStyle(ParaFormat p)
        {
            var sb = new StringBuilder("margin:0;");
            if (p.Alignment != HorizontalAlignment.Left) sb.Append("text-align:").Append(p.Alignment.ToString().ToLowerInvariant()).Append(';');
            if (p.LeftIndent != 0) sb.Append("margin-left:").Append(p.LeftIndent / 20).Append("pt;");
            if (p.LineSpacing != 100) sb.Append("line-height:").Append(p.LineSpacing).Append("%;");
            if (p.Direction == Direction.RightToLeft) sb.Append("direction:rtl;");
            if (p.Frame != FrameLines.None) sb.Append("border:1px solid black;");
            return sb.ToString();
        }

        private static void Runs(StringBuilder sb, Document doc, int start, int end)
        {
            string t = doc.Plain;
            var links = doc.Objects.OfType<TextField>().Where(f => (f is HypertextLink || f is DocumentLink) && f.Pos >= start && f.Pos < end).ToList();
            foreach (var target in doc.Objects.OfType<DocumentTarget>().Where(x => x.Pos >= start && x.Pos <= end))
                if (target.Pos == start) sb.Append("<a name=\"").Append(WebUtility.HtmlEncode(target.TargetName)).Append("\"></a>");
            int i = start;
            while (i < end)
            {
                var link = links.FirstOrDefault(l => l.Pos == i);
                if (link != null)
                {
                    string href = link is HypertextLink ? ((HypertextLink)link).Target : "#" + ((DocumentLink)link).TargetName;
                    sb.Append("<a href=\"").Append(WebUtility.HtmlEncode(href ?? "")).Append("\">");
                }
                foreach (var image in doc.Objects.OfType<Image>().Where(x => x.Pos == i))
                    sb.Append("<img src=\"data:image/png;base64,").Append(Convert.ToBase64String(image.PngBytes())).Append("\">");
                var cf = doc.Chars[i];
                int j = i;
                while (j < end && doc.Chars[j].SameAs(cf) && !links.Any(l => l.Pos == j && j != i) && !links.Any(l => l.Pos + l.Len == j)) j++;
                if (j == i) j = i + 1;
                sb.Append("<span style=\"font-family:'").Append(cf.FontName).Append("';font-size:").Append(cf.FontSize / 20.0).Append("pt;");
                if (cf.Bold) sb.Append("font-weight:bold;");
                if (cf.Italic) sb.Append("font-style:italic;");
                if (cf.Underline != FontUnderlineStyle.None || cf.Strikeout) sb.Append("text-decoration:").Append(cf.Underline != FontUnderlineStyle.None ? "underline " : "").Append(cf.Strikeout ? "line-through" : "").Append(';');
                if (cf.ForeColor.ToArgb() != Color.Black.ToArgb()) sb.Append("color:").Append(ColorTranslator.ToHtml(cf.ForeColor)).Append(';');
                if (!cf.BackColor.IsEmpty && cf.BackColor.A != 0) sb.Append("background-color:").Append(ColorTranslator.ToHtml(cf.BackColor)).Append(';');
                if (cf.Baseline != 0) sb.Append("vertical-align:").Append(cf.Baseline > 0 ? "super" : "sub").Append(';');
                sb.Append("\">");
                foreach (char c in t.Substring(i, j - i))
                    sb.Append(c == '\v' ? "<br>" : c == '\f' ? "<br style=\"page-break-after:always\">" : c == '\t' ? "&#9;" : WebUtility.HtmlEncode(c.ToString()));
                sb.Append("</span>");
                if (links.Any(l => l.Pos + l.Len == j)) sb.Append("</a>");
                i = j;
            }
        }

        /// <summary>Reads the body of an HTML document into a fragment.</summary>
        internal static Document Read(string html, Document owner)
        {
            var frag = Formats.NewFragment(owner);
            var baseChar = owner.PendingFormat ?? owner.DefaultChar;
            var charStack = new Stack<CharFormat>();
            var cf = baseChar;
            var pf = new ParaFormat();
            Table table = null;
            string linkHref = null;
            int linkStart = 0;
            bool inCell = false;
            html = Regex.Replace(html ?? "", @"<(script|style|head)[^>]*>.*?</\1>|<!--.*?-->|<![^>]*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            foreach (Match m in Regex.Matches(html, @"<(/?)([a-zA-Z0-9]+)([^>]*)>|([^<]+)"))
            {
                if (m.Groups[4].Success)
                {
                    string text = WebUtility.HtmlDecode(Regex.Replace(m.Groups[4].Value, @"\s+", " "));
                    if (frag.Length == 0 || frag.Text[frag.Length - 1] == '\n') text = text.TrimStart();
                    frag.Insert(frag.Length, text, cf, pf);
                    continue;
                }
                bool close = m.Groups[1].Value == "/";
                string tag = m.Groups[2].Value.ToLowerInvariant();
                string attrs = m.Groups[3].Value;
                Action newPara = () => { if (frag.Length > 0 && frag.Text[frag.Length - 1] != '\n') frag.Insert(frag.Length, "\n", cf, pf); };
                switch (tag)
                {
                    case "b": case "strong": case "i": case "em": case "u": case "s": case "strike": case "sup": case "sub": case "span": case "font":
                        if (close) { if (charStack.Count > 0) cf = charStack.Pop(); break; }
                        charStack.Push(cf);
                        cf = cf.With(c =>
                        {
                            if (tag == "b" || tag == "strong") c.Bold = true;
                            if (tag == "i" || tag == "em") c.Italic = true;
                            if (tag == "u") c.Underline = FontUnderlineStyle.Single;
                            if (tag == "s" || tag == "strike") c.Strikeout = true;
                            if (tag == "sup") c.Baseline = 1;
                            if (tag == "sub") c.Baseline = -1;
                            ApplyCss(c, attrs);
                        });
                        break;
                    case "br": frag.Insert(frag.Length, inCell ? " " : "\n", cf, pf); break;
                    case "p": case "div": case "li": case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
                        if (inCell) break;
                        newPara();
                        if (close) { pf = new ParaFormat(); cf = charStack.Count > 0 && tag.StartsWith("h") ? charStack.Pop() : cf; break; }
                        pf = new ParaFormat();
                        var align = Regex.Match(attrs, @"text-align:\s*(\w+)|align=""?(\w+)", RegexOptions.IgnoreCase);
                        if (align.Success)
                        {
                            string a = (align.Groups[1].Success ? align.Groups[1].Value : align.Groups[2].Value).ToLowerInvariant();
                            pf.Alignment = a == "center" ? HorizontalAlignment.Center : a == "right" ? HorizontalAlignment.Right : a == "justify" ? HorizontalAlignment.Justify : HorizontalAlignment.Left;
                        }
                        if (tag == "li") pf.List = Regex.IsMatch(html.Substring(0, m.Index), @"<ol[^>]*>(?:(?!</ol>).)*$", RegexOptions.Singleline | RegexOptions.IgnoreCase) ? ListType.Numbered : ListType.Bulleted;
                        if (tag.StartsWith("h") && tag.Length == 2)
                        {
                            pf.StyleName = "heading " + tag[1];
                            charStack.Push(cf);
                            int level = tag[1] - '0';
                            cf = cf.With(c => { c.Bold = true; c.FontSize = Math.Max(240, 400 - level * 40); });
                        }
                        break;
                    case "table":
                        newPara();
                        if (close) { if (table != null) { table.Len = frag.Length - table.Pos; frag.Add(table); } table = null; }
                        else table = new Table { Pos = frag.Length };
                        break;
                    case "tr":
                        if (close && frag.Length > 0 && frag.Text[frag.Length - 1] == '\a') { frag.Delete(frag.Length - 1, 1); frag.Insert(frag.Length, "\n", cf, pf); }
                        break;
                    case "td": case "th":
                        inCell = !close;
                        if (close) frag.Insert(frag.Length, "\a", cf, pf);
                        break;
                    case "a":
                        if (!close)
                        {
                            var href = Regex.Match(attrs, @"href=""([^""]*)""", RegexOptions.IgnoreCase);
                            var name = Regex.Match(attrs, @"name=""([^""]*)""", RegexOptions.IgnoreCase);
                            if (name.Success) frag.Add(new DocumentTarget(WebUtility.HtmlDecode(name.Groups[1].Value)) { Pos = frag.Length });
                            linkHref = href.Success ? WebUtility.HtmlDecode(href.Groups[1].Value) : null;
                            linkStart = frag.Length;
                        }
                        else if (linkHref != null)
                        {
                            TextField link = linkHref.StartsWith("#") ? (TextField)new DocumentLink { TargetName = linkHref.Substring(1) } : new HypertextLink { Target = linkHref };
                            link.Pos = linkStart;
                            link.Len = frag.Length - linkStart;
                            frag.Add(link);
                            linkHref = null;
                        }
                        break;
                    case "img":
                        var src = Regex.Match(attrs, @"src=""data:image/[a-z]+;base64,([^""]*)""", RegexOptions.IgnoreCase);
                        if (src.Success)
                        {
                            var image = new Image(new MemoryStream(Convert.FromBase64String(src.Groups[1].Value))) { Pos = frag.Length };
                            frag.Add(image);
                        }
                        break;
                }
            }
            if (frag.Length > 0 && frag.Text[frag.Length - 1] == '\n' && !(html.Contains("</table>") && frag.All<Table>().Any(tb => tb.Pos + tb.Len == frag.Length)))
                frag.Delete(frag.Length - 1, 1);
            return frag;
        }

        private static void ApplyCss(CharFormat c, string attrs)
        {
            var style = Regex.Match(attrs, @"style=""([^""]*)""", RegexOptions.IgnoreCase);
            string css = style.Success ? style.Groups[1].Value : "";
            var family = Regex.Match(css, @"font-family:\s*'?([^;']+)'?");
            if (family.Success) c.FontName = family.Groups[1].Value.Trim();
            var size = Regex.Match(css, @"font-size:\s*([\d.]+)pt");
            if (size.Success) c.FontSize = (int)(double.Parse(size.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) * 20);
            if (css.Contains("font-weight:bold")) c.Bold = true;
            if (css.Contains("font-style:italic")) c.Italic = true;
            if (css.Contains("underline")) c.Underline = FontUnderlineStyle.Single;
            if (css.Contains("line-through")) c.Strikeout = true;
            var color = Regex.Match(css, @"(?<!-)color:\s*(#[0-9a-fA-F]{6})");
            if (color.Success) c.ForeColor = ColorTranslator.FromHtml(color.Groups[1].Value);
            var back = Regex.Match(css, @"background-color:\s*(#[0-9a-fA-F]{6})");
            if (back.Success) c.BackColor = ColorTranslator.FromHtml(back.Groups[1].Value);
        }
    }
}
