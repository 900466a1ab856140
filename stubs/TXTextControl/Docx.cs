/*
 * Stand-in for TX Text Control: saves and loads DOCX (WordprocessingML) through DocumentFormat.OpenXml -
 * paragraphs with their styles and formats, runs, tables, hyperlinks, bookmarks, page breaks, headers and
 * footers with page numbers, pictures and the page settings of the first section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace TXTextControl
{
    internal static class Docx
    {
        internal static void Write(Document doc, Stream stream)
        {
            var ms = new MemoryStream();
            using (var package = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
            {
                var main = package.AddMainDocumentPart();
                var body = new W.Body();
                main.Document = new W.Document(body);
                var styles = main.AddNewPart<StyleDefinitionsPart>();
                // Every style is written as a paragraph style carrying only its character
                // formatting, so a style's paragraph settings are not exported. TX Text Control
                // also has character (inline) styles and paragraph formats on styles, and it saves
                // those to DOCX.
                styles.Styles = new W.Styles(doc.Root.Styles.Where(s => s.Name != "[Normal]").Select(s =>
                    new W.Style(new W.StyleName { Val = s.Name }, new W.StyleRunProperties(RunProps(s.Char).ChildElements.Select(c => c.CloneNode(true))))
                    { Type = W.StyleValues.Paragraph, StyleId = StyleId(s.Name) }));
                WriteBody(body, doc, main);
                // Only the page settings, headers and footers of the first section are written. TX
                // Text Control writes each section of a multi-section document with its own page
                // settings.
                var sf = doc.SectionFormats[0];
                var sect = new W.SectionProperties();
                foreach (var kv in sf.HeadersFooters)
                {
                    bool header = kv.Key == HeaderFooterType.Header || kv.Key == HeaderFooterType.FirstPageHeader;
                    var type = kv.Key == HeaderFooterType.FirstPageHeader || kv.Key == HeaderFooterType.FirstPageFooter ? W.HeaderFooterValues.First : W.HeaderFooterValues.Default;
                    if (header)
                    {
                        var part = main.AddNewPart<HeaderPart>();
                        var h = new W.Header();
                        WriteBody(h, kv.Value.Doc, part);
                        part.Header = h;
                        sect.Append(new W.HeaderReference { Type = type, Id = main.GetIdOfPart(part) });
                    }
                    else
                    {
                        var part = main.AddNewPart<FooterPart>();
                        var f = new W.Footer();
                        WriteBody(f, kv.Value.Doc, part);
                        part.Footer = f;
                        sect.Append(new W.FooterReference { Type = type, Id = main.GetIdOfPart(part) });
                    }
                }
                sect.Append(new W.PageSize { Width = (UInt32Value)(uint)sf.PageWidth, Height = (UInt32Value)(uint)sf.PageHeight, Orient = sf.Landscape ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait });
                sect.Append(new W.PageMargin { Left = (UInt32Value)(uint)sf.MarginLeft, Right = (UInt32Value)(uint)sf.MarginRight, Top = (int)sf.MarginTop, Bottom = (int)sf.MarginBottom });
                if (sf.Columns > 1) sect.Append(new W.Columns { ColumnCount = (Int16Value)(short)sf.Columns, Space = sf.ColumnDistance.ToString() });
                if (sf.HeadersFooters.Keys.Any(k => k == HeaderFooterType.FirstPageHeader || k == HeaderFooterType.FirstPageFooter)) sect.Append(new W.TitlePage());
                body.Append(sect);
                main.Document.Save();
            }
            ms.Position = 0;
            ms.CopyTo(stream);
        }

        private static string StyleId(string name) { return new string(name.Where(char.IsLetterOrDigit).ToArray()); }

        private static void WriteBody(OpenXmlElement container, Document doc, OpenXmlPart part)
        {
            string t = doc.Plain;
            var tables = doc.All<Table>().ToList();
            W.Table openTable = null;
            Table openModel = null;
            foreach (var p in doc.ParagraphList())
            {
                var table = tables.FirstOrDefault(tb => p[0] >= tb.Pos && p[0] < tb.Pos + tb.Len);
                if (table == null) { openTable = null; openModel = null; container.Append(Paragraph(doc, p[0], p[1], part)); continue; }
                if (table != openModel)
                {
                    openModel = table;
                    openTable = new W.Table(new W.TableProperties(new W.TableBorders(
                        new W.TopBorder { Val = W.BorderValues.Single }, new W.BottomBorder { Val = W.BorderValues.Single },
                        new W.LeftBorder { Val = W.BorderValues.Single }, new W.RightBorder { Val = W.BorderValues.Single },
                        new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })));
                    container.Append(openTable);
                }
                var row = new W.TableRow();
                foreach (var cell in Table.CellsOf(t, p[0], p[1]))
                    row.Append(new W.TableCell(Paragraph(doc, cell[0], cell[1], part)));
                openTable.Append(row);
            }
        }

        private static W.Paragraph Paragraph(Document doc, int start, int end, OpenXmlPart part)
        {
            string t = doc.Plain;
            var pf = doc.ParaAt(start);
            var props = new W.ParagraphProperties();
            if (pf.StyleName != "[Normal]" && doc.Root.FindStyle(pf.StyleName) != null) props.Append(new W.ParagraphStyleId { Val = StyleId(pf.StyleName) });
            if (pf.List != ListType.None) props.Append(new W.Indentation { Left = (pf.LeftIndent + 360).ToString(), Hanging = "360" });
            else if (pf.LeftIndent != 0 || pf.RightIndent != 0) props.Append(new W.Indentation { Left = pf.LeftIndent.ToString(), Right = pf.RightIndent.ToString() });
            if (pf.Direction == Direction.RightToLeft) props.Append(new W.BiDi());
            if (pf.LineSpacing != 100) props.Append(new W.SpacingBetweenLines { Line = (pf.LineSpacing * 240 / 100).ToString(), LineRule = W.LineSpacingRuleValues.Auto });
            if (pf.Alignment != HorizontalAlignment.Left)
                props.Append(new W.Justification { Val = pf.Alignment == HorizontalAlignment.Center ? W.JustificationValues.Center : pf.Alignment == HorizontalAlignment.Right ? W.JustificationValues.Right : W.JustificationValues.Both });
            var para = new W.Paragraph(props);
            if (pf.List != ListType.None)
                para.Append(new W.Run(RunProps(doc.CharAt(start)), new W.Text(PageLayout.ListLabel(doc, start)) { Space = SpaceProcessingModeValues.Preserve }, new W.TabChar()));
            int bookmarkId = 0;
            int i = start;
            var links = doc.Objects.OfType<TextField>().Where(f => f.Len > 0 && f.Pos >= start && f.Pos < end && !(f is DocumentTarget)).ToList();
            while (i < end || i == start)
            {
                foreach (var target in doc.Objects.OfType<DocumentTarget>().Where(x => x.Pos == i))
                {
                    para.Append(new W.BookmarkStart { Name = target.TargetName, Id = (++bookmarkId + target.ID * 100).ToString() });
                    para.Append(new W.BookmarkEnd { Id = (bookmarkId + target.ID * 100).ToString() });
                }
                foreach (var image in doc.Objects.OfType<Image>().Where(x => x.Pos == i))
                    para.Append(new W.Run(Picture(image, part)));
                if (i >= end) break;
                var field = links.FirstOrDefault(f => f.Pos == i);
                if (field is HypertextLink && part is MainDocumentPart)
                {
                    var rel = ((MainDocumentPart)part).AddHyperlinkRelationship(new Uri(((HypertextLink)field).Target, UriKind.RelativeOrAbsolute), true);
                    var link = new W.Hyperlink { Id = rel.Id };
                    AppendRuns(link, doc, i, field.Pos + field.Len);
                    para.Append(link);
                    i = field.Pos + field.Len;
                    continue;
                }
                if (field is DocumentLink)
                {
                    var link = new W.Hyperlink { Anchor = ((DocumentLink)field).TargetName };
                    AppendRuns(link, doc, i, field.Pos + field.Len);
                    para.Append(link);
                    i = field.Pos + field.Len;
                    continue;
                }
                if (field is PageNumberField)
                {
                    para.Append(new W.SimpleField(new W.Run(RunProps(doc.Chars[i]), new W.Text("1"))) { Instruction = ((PageNumberField)field).ShowNumberOfPages ? "NUMPAGES" : "PAGE" });
                    i = field.Pos + field.Len;
                    continue;
                }
                int next = end;
                foreach (var f in links) if (f.Pos > i) next = Math.Min(next, f.Pos);
                foreach (var o in doc.Objects) if ((o is DocumentTarget || o is Image) && o.Pos > i && o.Pos < next) next = o.Pos;
                AppendRuns(para, doc, i, next);
                i = next;
            }
            return para;
        }

        private static void AppendRuns(OpenXmlElement parent, Document doc, int start, int end)
        {
            string t = doc.Plain;
            int i = start;
            while (i < end)
            {
                var cf = doc.Chars[i];
                int j = i;
                while (j < end && doc.Chars[j].SameAs(cf)) j++;
                var run = new W.Run(RunProps(cf));
                var text = new System.Text.StringBuilder();
                Action flush = () => { if (text.Length > 0) { run.Append(new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve }); text.Clear(); } };
                for (int k = i; k < j; k++)
                {
                    char c = t[k];
                    if (c == '\t' || c == '\a') { flush(); run.Append(new W.TabChar()); }
                    else if (c == '\v') { flush(); run.Append(new W.Break()); }
                    else if (c == '\f') { flush(); run.Append(new W.Break { Type = W.BreakValues.Page }); }
                    else if (c == '\x0e') { flush(); run.Append(new W.Break { Type = W.BreakValues.Column }); }
                    else if (c >= ' ') text.Append(c);
                }
                flush();
                parent.Append(run);
                i = j;
            }
        }

        private static W.RunProperties RunProps(CharFormat cf)
        {
            var rp = new W.RunProperties(new W.RunFonts { Ascii = cf.FontName, HighAnsi = cf.FontName, ComplexScript = cf.FontName });
            if (cf.Bold) rp.Append(new W.Bold());
            if (cf.Italic) rp.Append(new W.Italic());
            if (cf.Strikeout) rp.Append(new W.Strike());
            if (!cf.ForeColor.IsEmpty) rp.Append(new W.Color { Val = string.Format("{0:X2}{1:X2}{2:X2}", cf.ForeColor.R, cf.ForeColor.G, cf.ForeColor.B) });
            rp.Append(new W.FontSize { Val = (cf.FontSize / 10).ToString() });
            if (!cf.BackColor.IsEmpty && cf.BackColor.A != 0) rp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = string.Format("{0:X2}{1:X2}{2:X2}", cf.BackColor.R, cf.BackColor.G, cf.BackColor.B) });
            if (cf.Underline != FontUnderlineStyle.None) rp.Append(new W.Underline { Val = cf.Underline == FontUnderlineStyle.Doubled ? W.UnderlineValues.Double : cf.Underline == FontUnderlineStyle.Dotted ? W.UnderlineValues.Dotted : W.UnderlineValues.Single });
            if (cf.Baseline != 0) rp.Append(new W.VerticalTextAlignment { Val = cf.Baseline > 0 ? W.VerticalPositionValues.Superscript : W.VerticalPositionValues.Subscript });
            return rp;
        }

        private static W.Drawing Picture(Image image, OpenXmlPart part)
        {
            ImagePart imagePart;
            if (part is MainDocumentPart) imagePart = ((MainDocumentPart)part).AddImagePart(ImagePartType.Png);
            else if (part is HeaderPart) imagePart = ((HeaderPart)part).AddImagePart(ImagePartType.Png);
            else imagePart = ((FooterPart)part).AddImagePart(ImagePartType.Png);
            using (var ms = new MemoryStream(image.PngBytes())) imagePart.FeedData(ms);
            string id = part.GetIdOfPart(imagePart);
            long cx = image.Size.Width * 635L, cy = image.Size.Height * 635L; // twips to EMU
            uint n = (uint)image.ID;
            return new W.Drawing(new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.DocProperties { Id = n, Name = image.Name ?? "Picture " + n },
                new A.Graphic(new A.GraphicData(new PIC.Picture(
                    new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = n, Name = "Picture " + n }, new PIC.NonVisualPictureDrawingProperties()),
                    new PIC.BlipFill(new A.Blip { Embed = id }, new A.Stretch(new A.FillRectangle())),
                    new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })));
        }

        /// <summary>Reads a DOCX package into a fragment.</summary>
        internal static Document Read(Stream stream, Document owner)
        {
            var frag = Formats.NewFragment(owner);
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            using (var package = WordprocessingDocument.Open(ms, false))
            {
                var main = package.MainDocumentPart;
                var styleNames = new Dictionary<string, string>();
                if (main.StyleDefinitionsPart != null && main.StyleDefinitionsPart.Styles != null)
                    foreach (var s in main.StyleDefinitionsPart.Styles.Elements<W.Style>())
                        if (s.StyleId != null && s.StyleName != null)
                        {
                            styleNames[s.StyleId] = s.StyleName.Val;
                            if (s.Type != null && s.Type.Value == W.StyleValues.Paragraph && frag.FindStyle(s.StyleName.Val) == null)
                                frag.Styles.Add(new StyleDef { Name = s.StyleName.Val, Char = ReadRunProps(s.StyleRunProperties, owner.DefaultChar) });
                        }
                ReadBlocks(main.Document.Body.ChildElements, frag, main, styleNames);
                if (frag.Length > 0 && frag.Text[frag.Length - 1] == '\n' && !frag.All<Table>().Any(tb => tb.Pos + tb.Len == frag.Length)) frag.Delete(frag.Length - 1, 1);
                // Only the section properties placed directly under the body are read, and in DOCX
                // these belong to the last section. Section breaks inside paragraphs are ignored,
                // so the whole text is read as one section, unlike TX Text Control, which loads
                // each section.
                var sect = main.Document.Body.Elements<W.SectionProperties>().FirstOrDefault();
                var sf = frag.SectionFormats[0];
                if (sect != null)
                {
                    var size = sect.Elements<W.PageSize>().FirstOrDefault();
                    if (size != null) { sf.PageWidth = size.Width ?? 11906; sf.PageHeight = size.Height ?? 16838; sf.Landscape = size.Orient != null && size.Orient.Value == W.PageOrientationValues.Landscape; }
                    var margin = sect.Elements<W.PageMargin>().FirstOrDefault();
                    if (margin != null) { sf.MarginLeft = margin.Left ?? 1134; sf.MarginRight = margin.Right ?? 1134; sf.MarginTop = margin.Top ?? 1134; sf.MarginBottom = margin.Bottom ?? 1134; }
                    foreach (var reference in sect.Elements<W.HeaderFooterReferenceType>())
                    {
                        var part = main.GetPartById(reference.Id);
                        var sub = new Document(frag);
                        ReadBlocks(part.RootElement.ChildElements, sub, part, styleNames);
                        if (sub.Length > 0 && sub.Text[sub.Length - 1] == '\n') sub.Delete(sub.Length - 1, 1);
                        bool first = reference.Type != null && reference.Type.Value == W.HeaderFooterValues.First;
                        var type = reference is W.HeaderReference ? (first ? HeaderFooterType.FirstPageHeader : HeaderFooterType.Header)
                            : (first ? HeaderFooterType.FirstPageFooter : HeaderFooterType.Footer);
                        sf.HeadersFooters[type] = new HeaderFooter(type, sub);
                    }
                }
            }
            return frag;
        }

        private static void ReadBlocks(IEnumerable<OpenXmlElement> blocks, Document frag, OpenXmlPart part, Dictionary<string, string> styleNames)
        {
            foreach (var block in blocks)
            {
                var p = block as W.Paragraph;
                if (p != null) { ReadParagraph(p, frag, part, styleNames, "\n"); continue; }
                var table = block as W.Table;
                if (table == null) continue;
                var model = new Table { Pos = frag.Length };
                foreach (var row in table.Elements<W.TableRow>())
                {
                    var cells = row.Elements<W.TableCell>().ToList();
                    for (int c = 0; c < cells.Count; c++)
                    {
                        var paras = cells[c].Elements<W.Paragraph>().ToList();
                        for (int k = 0; k < paras.Count; k++)
                            ReadParagraph(paras[k], frag, part, styleNames, k < paras.Count - 1 ? " " : c < cells.Count - 1 ? "\a" : "\n");
                        if (paras.Count == 0) frag.Insert(frag.Length, c < cells.Count - 1 ? "\a" : "\n");
                    }
                }
                model.Len = frag.Length - model.Pos;
                if (model.Len > 0) frag.Add(model);
            }
        }

        private static void ReadParagraph(W.Paragraph p, Document frag, OpenXmlPart part, Dictionary<string, string> styleNames, string end)
        {
            var pf = new ParaFormat();
            var props = p.ParagraphProperties;
            if (props != null)
            {
                string styleName;
                if (props.ParagraphStyleId != null && styleNames.TryGetValue(props.ParagraphStyleId.Val, out styleName)) pf.StyleName = styleName;
                if (props.Justification != null)
                {
                    var j = props.Justification.Val.Value;
                    pf.Alignment = j == W.JustificationValues.Center ? HorizontalAlignment.Center : j == W.JustificationValues.Right ? HorizontalAlignment.Right
                        : j == W.JustificationValues.Both ? HorizontalAlignment.Justify : HorizontalAlignment.Left;
                }
                if (props.Indentation != null && props.Indentation.Left != null) { int li; if (int.TryParse(props.Indentation.Left, out li)) pf.LeftIndent = li; }
                if (props.BiDi != null) pf.Direction = Direction.RightToLeft;
                // Any numbering reference makes the paragraph a bulleted list, whatever the
                // numbering definition says. Numbered lists therefore load as bullets, and their
                // numbers are lost.
                if (props.NumberingProperties != null) pf.List = ListType.Bulleted;
            }
            var style = frag.FindStyle(pf.StyleName);
            var baseChar = style != null ? style.Char : frag.DefaultChar;
            foreach (var el in p.ChildElements)
            {
                if (el is W.BookmarkStart) { var b = (W.BookmarkStart)el; if (b.Name != null && b.Name != "_GoBack") frag.Add(new DocumentTarget(b.Name) { Pos = frag.Length }); continue; }
                if (el is W.Hyperlink)
                {
                    var h = (W.Hyperlink)el;
                    int start = frag.Length;
                    foreach (var r in h.Elements<W.Run>()) ReadRun(r, frag, pf, baseChar, part);
                    TextField link;
                    if (h.Id != null)
                    {
                        var rel = part.HyperlinkRelationships.FirstOrDefault(x => x.Id == h.Id);
                        link = new HypertextLink { Target = rel == null ? "" : rel.Uri.OriginalString };
                    }
                    else link = new DocumentLink { TargetName = h.Anchor };
                    link.Pos = start;
                    link.Len = frag.Length - start;
                    frag.Add(link);
                    continue;
                }
                if (el is W.SimpleField)
                {
                    var sfld = (W.SimpleField)el;
                    int start = frag.Length;
                    foreach (var r in sfld.Elements<W.Run>()) ReadRun(r, frag, pf, baseChar, part);
                    string instr = (sfld.Instruction == null ? "" : sfld.Instruction.Value).Trim().ToUpperInvariant();
                    if (instr.StartsWith("PAGE") || instr.StartsWith("NUMPAGES"))
                        frag.Add(new PageNumberField { ShowNumberOfPages = instr.StartsWith("NUMPAGES"), Pos = start, Len = frag.Length - start });
                    continue;
                }
                if (el is W.Run) ReadRun((W.Run)el, frag, pf, baseChar, part);
            }
            frag.Insert(frag.Length, end, frag.Length > 0 ? frag.CharAt(frag.Length) : baseChar, pf);
        }

        private static void ReadRun(W.Run run, Document frag, ParaFormat pf, CharFormat baseChar, OpenXmlPart part)
        {
            var cf = ReadRunProps(run.RunProperties, baseChar);
            foreach (var el in run.ChildElements)
            {
                if (el is W.Text) frag.Insert(frag.Length, ((W.Text)el).Text, cf, pf);
                else if (el is W.TabChar) frag.Insert(frag.Length, "\t", cf, pf);
                else if (el is W.Break) frag.Insert(frag.Length, ((W.Break)el).Type != null && ((W.Break)el).Type.Value == W.BreakValues.Page ? "\f" : "\v", cf, pf);
                else if (el is W.Drawing)
                {
                    var blip = el.Descendants<A.Blip>().FirstOrDefault();
                    if (blip == null || blip.Embed == null) continue;
                    var imagePart = part.GetPartById(blip.Embed) as ImagePart;
                    if (imagePart == null) continue;
                    try
                    {
                        var image = new Image(imagePart.GetStream()) { Pos = frag.Length };
                        var extent = el.Descendants<DW.Extent>().FirstOrDefault();
                        if (extent != null) image.Size = new System.Drawing.Size((int)(extent.Cx / 635), (int)(extent.Cy / 635));
                        frag.Add(image);
                    }
                    catch (ArgumentException) { }
                }
            }
        }

        private static CharFormat ReadRunProps(OpenXmlElement rp, CharFormat baseChar)
        {
            if (rp == null) return baseChar;
            return baseChar.With(c =>
            {
                var fonts = rp.GetFirstChild<W.RunFonts>();
                if (fonts != null && fonts.Ascii != null) c.FontName = fonts.Ascii;
                var size = rp.GetFirstChild<W.FontSize>();
                int half;
                if (size != null && int.TryParse(size.Val, out half)) c.FontSize = half * 10;
                if (rp.GetFirstChild<W.Bold>() != null) c.Bold = rp.GetFirstChild<W.Bold>().Val == null || rp.GetFirstChild<W.Bold>().Val.Value;
                if (rp.GetFirstChild<W.Italic>() != null) c.Italic = rp.GetFirstChild<W.Italic>().Val == null || rp.GetFirstChild<W.Italic>().Val.Value;
                if (rp.GetFirstChild<W.Strike>() != null) c.Strikeout = true;
                var u = rp.GetFirstChild<W.Underline>();
                // Every underline other than none is read as a single underline, so double and
                // dotted underlines written by RunProps come back as single.
                if (u != null && u.Val != null && u.Val.Value != W.UnderlineValues.None) c.Underline = FontUnderlineStyle.Single;
                var color = rp.GetFirstChild<W.Color>();
                if (color != null && color.Val != null && color.Val.Value.Length == 6) c.ForeColor = System.Drawing.ColorTranslator.FromHtml("#" + color.Val.Value);
                var va = rp.GetFirstChild<W.VerticalTextAlignment>();
                if (va != null && va.Val != null) c.Baseline = va.Val.Value == W.VerticalPositionValues.Superscript ? 1 : va.Val.Value == W.VerticalPositionValues.Subscript ? -1 : 0;
            });
        }
    }
}
