/*
 * Stand-in for TX Text Control: saves a document as PDF through PDFsharp, drawing the pages of the
 * stand-in's layout. Fonts come from the TrueType files of the system (DejaVu where present); the layout
 * measures text with these fonts and printing draws with the same families, so words stand where they were measured.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TXTextControl
{
    /// <summary>
    /// Write lays out the document, then for each page takes the section format that page belongs
    /// to (the first when the layout lists no section for it, the last when the index runs past the
    /// list) and sizes the PDF page from its twips divided by 20. PdfCanvas draws the layout in the
    /// same units. TextWidth shares one measuring context under a lock and multiplies points by 20
    /// to give twips. Font installs SystemFontResolver on first use and draws raised or lowered
    /// text at 0.66 of its size. The resolver maps each family to a DejaVu file and uses simulated
    /// bold or italic when no file for that style is found.
    /// </summary>
    internal static class Pdf
    {
        private static readonly XGraphics Measure = XGraphics.CreateMeasureContext(new XSize(1, 1), XGraphicsUnit.Point, XPageDirection.Downwards);

        internal static void Write(Document doc, Stream stream)
        {
            var layout = PageLayout.Of(doc);
            var pdf = new PdfDocument();
            pdf.Info.Creator = "TXTextControl";
            for (int page = 1; page <= layout.Pages; page++)
            {
                int section = page - 1 < layout.PageSections.Count ? layout.PageSections[page - 1] : 0;
                var sf = doc.SectionFormats[Math.Min(section, doc.SectionFormats.Count - 1)];
                var p = pdf.AddPage();
                p.Width = XUnit.FromPoint(sf.PageWidth / 20);
                p.Height = XUnit.FromPoint(sf.PageHeight / 20);
                using (var gfx = XGraphics.FromPdfPage(p))
                    layout.Draw(new PdfCanvas(gfx), page);
            }
            pdf.Save(stream, false);
        }

        /// <summary>The width of a text in twips, in the font the PDF draws it with.</summary>
        internal static float TextWidth(string s, CharFormat f)
        {
            lock (Measure) return (float)Measure.MeasureString(s, Font(f)).Width * 20;
        }

        private static XFont Font(CharFormat f)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            var style = (f.Bold ? XFontStyleEx.Bold : 0) | (f.Italic ? XFontStyleEx.Italic : 0) | (f.Underline != FontUnderlineStyle.None ? XFontStyleEx.Underline : 0) | (f.Strikeout ? XFontStyleEx.Strikeout : 0);
            return new XFont(f.FontName, f.FontSize / 20.0 * (f.Baseline != 0 ? 0.66 : 1), style);
        }

        /// <summary>The DejaVu family that stands for a family on the page: monospace, serif or sans.</summary>
        internal static string Family(string familyName)
        {
            string family = (familyName ?? "").ToLowerInvariant();
            return family.Contains("courier") || family.Contains("mono") || family.Contains("consol") ? "DejaVu Sans Mono"
                : family.Contains("times") || family.Contains("serif") && !family.Contains("sans") || family.Contains("georgia") || family.Contains("roman") ? "DejaVu Serif" : "DejaVu Sans";
        }

        /// <summary>Draws on a PDF page; twips are turned into points.</summary>
        private class PdfCanvas : IPageCanvas
        {
            private readonly XGraphics _g;
            public PdfCanvas(XGraphics g) { _g = g; }

            public void Text(string text, CharFormat f, float x, float y)
            {
                if (string.IsNullOrEmpty(text)) return;
                var font = Font(f);
                var color = f.ForeColor.IsEmpty ? Color.Black : f.ForeColor;
                _g.DrawString(text.Replace('\t', ' ').Replace('\a', ' '), font, new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B)), x / 20.0, y / 20.0, XStringFormats.TopLeft);
            }

            public void Picture(Bitmap bitmap, RectangleF r)
            {
                var ms = new MemoryStream();
                bitmap.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                _g.DrawImage(XImage.FromStream(ms), r.X / 20.0, r.Y / 20.0, r.Width / 20.0, r.Height / 20.0);
            }

            public void Rect(RectangleF r, Color line, Color fill, float width)
            {
                XPen pen = line.IsEmpty || line.A == 0 ? null : new XPen(XColor.FromArgb(line.A, line.R, line.G, line.B), width / 20.0);
                XBrush brush = fill.IsEmpty || fill.A == 0 ? null : new XSolidBrush(XColor.FromArgb(fill.A, fill.R, fill.G, fill.B));
                if (pen != null && brush != null) _g.DrawRectangle(pen, brush, r.X / 20.0, r.Y / 20.0, r.Width / 20.0, r.Height / 20.0);
                else if (pen != null) _g.DrawRectangle(pen, r.X / 20.0, r.Y / 20.0, r.Width / 20.0, r.Height / 20.0);
                else if (brush != null) _g.DrawRectangle(brush, r.X / 20.0, r.Y / 20.0, r.Width / 20.0, r.Height / 20.0);
            }

            public void Polygon(PointF[] points, Color line, Color fill, float width)
            {
                var pts = points.Select(p => new XPoint(p.X / 20.0, p.Y / 20.0)).ToArray();
                XPen pen = line.IsEmpty || line.A == 0 ? null : new XPen(XColor.FromArgb(line.A, line.R, line.G, line.B), width / 20.0);
                XBrush brush = fill.IsEmpty || fill.A == 0 ? null : new XSolidBrush(XColor.FromArgb(fill.A, fill.R, fill.G, fill.B));
                if (pen != null && brush != null) _g.DrawPolygon(pen, brush, pts, XFillMode.Winding);
                else if (brush != null) _g.DrawPolygon(brush, pts, XFillMode.Winding);
                else if (pen != null) _g.DrawPolygon(pen, pts);
            }

            public void Line(float x1, float y1, float x2, float y2, Color color, float width)
            {
                _g.DrawLine(new XPen(XColor.FromArgb(color.A, color.R, color.G, color.B), width / 20.0), x1 / 20.0, y1 / 20.0, x2 / 20.0, y2 / 20.0);
            }
        }

        /// <summary>Finds the TrueType file for a family: serif, monospace or sans, in the four styles.</summary>
        private class SystemFontResolver : IFontResolver
        {
            private static readonly string[] Folders = { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string kind = Family(familyName).Replace(" ", "");
                string suffix = bold && italic ? (kind == "DejaVuSerif" ? "-BoldItalic" : "-BoldOblique") : bold ? "-Bold" : italic ? (kind == "DejaVuSerif" ? "-Italic" : "-Oblique") : "";
                string face = kind + suffix;
                if (FindFile(face) != null) return new FontResolverInfo(face);
                return new FontResolverInfo(kind, bold, italic);
            }

            public byte[] GetFont(string faceName)
            {
                string file = FindFile(faceName) ?? FindFile("DejaVuSans") ?? Folders.Where(Directory.Exists)
                    .SelectMany(f => Directory.GetFiles(f, "*.ttf", SearchOption.AllDirectories)).FirstOrDefault();
                return file == null ? null : File.ReadAllBytes(file);
            }

            private static string FindFile(string face)
            {
                return Folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
                    .SelectMany(f => Directory.GetFiles(f, face + ".ttf", SearchOption.AllDirectories)).FirstOrDefault();
            }
        }
    }
}
