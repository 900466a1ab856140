/*
 * Builds the styles part and the theme part of an XLSX workbook with the Open XML SDK. The style
 * sheet is filled from CellStyles, and building it writes each style's StyleIndex back onto the
 * style, so code that reads StyleIndex gets a valid value only after this has run. The theme is
 * fixed and does not depend on the data.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using A = DocumentFormat.OpenXml.Drawing;

namespace SelleNo
{
    public partial class solroFen_Excel_XLSX
    {
        /// <summary>
        /// The style sheet: the default format at index 0, then one format (font, solid fill, thin
        /// border, alignment, rotation for vertical headers) for each registered cell style, whose
        /// StyleIndex is set here for the worksheet to use.
        /// </summary>
        private void GenerateWorkbookStylesPart1Content(WorkbookStylesPart workbookStylesPart1)
        {
            // Font 0 is the default Calibri 11, and each style appends exactly one font, so a
            // style's font position equals its running index.
            Fonts fonts = new Fonts(new Font(new FontSize() { Val = 11D }, new FontName() { Val = "Calibri" }));
            // Fills 0 and 1 are the fixed none and gray125 patterns, which shifts every style's
            // fill one place further: the style with index 1 uses fill 2, and index 2 uses fill 3.
            Fills fills = new Fills(new Fill(new PatternFill() { PatternType = PatternValues.None }),
                                    new Fill(new PatternFill() { PatternType = PatternValues.Gray125 }));
            // Border 0 is empty and border 1 is a thin line on all four sides; every style's
            // format points at border 1.
            Borders borders = new Borders(new Border(new LeftBorder(), new RightBorder(), new TopBorder(), new BottomBorder(), new DiagonalBorder()),
                                          new Border(new LeftBorder() { Style = BorderStyleValues.Thin }, new RightBorder() { Style = BorderStyleValues.Thin },
                                                     new TopBorder() { Style = BorderStyleValues.Thin }, new BottomBorder() { Style = BorderStyleValues.Thin }, new DiagonalBorder()));
            CellStyleFormats cellStyleFormats = new CellStyleFormats(new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U });
            // Cell format 0 is the default that unstyled cells get. Styled formats are appended
            // after it, so a format's position in this list is the StyleIndex a cell must carry.
            CellFormats cellFormats = new CellFormats(new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U, FormatId = 0U });

            // Starts at 1 because position 0 in both fonts and cell formats is already taken by
            // the defaults.
            UInt32 index = 1;
            foreach (SolroFen_ExcelStyle style in CellStyles)
            {
                Font font = new Font();
                if (style.CellFont.Bold)
                    font.Append(new Bold());
                font.Append(new FontSize() { Val = style.CellFont.SizeInPoints }, TranslateColor(style.FontColor), new FontName() { Val = style.CellFont.Name });
                fonts.Append(font);
                // With a solid pattern the foreground colour is the one painted; both colours are
                // derived from the style's background colour.
                fills.Append(new Fill(new PatternFill(TranslateForeground(style.BackgroundColor), TranslateBackground(style.BackgroundColor)) { PatternType = PatternValues.Solid }));

                Alignment alignment = new Alignment() { Horizontal = style.HAlign, Vertical = style.VAlign, WrapText = true };
                // In SpreadsheetML, values from 0 to 90 rotate counterclockwise, so 90 makes the
                // text run from bottom to top.
                if (style.VerticalOrientation)
                    alignment.TextRotation = 90U;
                cellFormats.Append(new CellFormat(alignment)
                {
                    NumberFormatId = 0U, FontId = index, FillId = index + 1, BorderId = 1U, FormatId = 0U,
                    ApplyFont = true, ApplyFill = true, ApplyBorder = true, ApplyAlignment = true
                });
                // Trace for two styles: the first gets font 1, fill 2, cell format 1 and
                // StyleIndex 1; the second gets font 2, fill 3, cell format 2 and StyleIndex 2.
                style.StyleIndex = index++;
            }
            // The Count attributes are set after all appends so that they match the final number
            // of children.
            fonts.Count = (UInt32)fonts.ChildElements.Count;
            fills.Count = (UInt32)fills.ChildElements.Count;
            borders.Count = (UInt32)borders.ChildElements.Count;
            cellStyleFormats.Count = 1U;
            cellFormats.Count = (UInt32)cellFormats.ChildElements.Count;

            Stylesheet stylesheet1 = new Stylesheet();
            // The children are added in the order the stylesheet schema requires (fonts, fills,
            // borders, style formats, cell formats, cell styles); a file with another order may be
            // refused by spreadsheet applications.
            stylesheet1.Append(fonts, fills, borders, cellStyleFormats, cellFormats,
                               new CellStyles(new CellStyle() { Name = "Standard", FormatId = 0U, BuiltinId = 0U }) { Count = 1U });
            workbookStylesPart1.Stylesheet = stylesheet1;
        }

        /// <summary>The workbook's theme in its plainest complete form: colours, fonts and formats.</summary>
        private void GenerateThemePart1Content(ThemePart themePart1)
        {
            A.Theme theme1 = new A.Theme() { Name = "Office" };
            // Declares the DrawingML namespace under the prefix a, so the theme's elements are
            // written with that prefix.
            theme1.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");

            A.ColorScheme colorScheme1 = new A.ColorScheme() { Name = "Office" };
            colorScheme1.Append(new A.Dark1Color(new A.SystemColor() { Val = A.SystemColorValues.WindowText, LastColor = "000000" }),
                                new A.Light1Color(new A.SystemColor() { Val = A.SystemColorValues.Window, LastColor = "FFFFFF" }),
                                new A.Dark2Color(Rgb("1F497D")), new A.Light2Color(Rgb("EEECE1")),
                                new A.Accent1Color(Rgb("4F81BD")), new A.Accent2Color(Rgb("C0504D")), new A.Accent3Color(Rgb("9BBB59")),
                                new A.Accent4Color(Rgb("8064A2")), new A.Accent5Color(Rgb("4BACC6")), new A.Accent6Color(Rgb("F79646")),
                                new A.Hyperlink(Rgb("0000FF")), new A.FollowedHyperlinkColor(Rgb("800080")));

            // The East Asian and complex-script typefaces are left empty, so only the Latin fonts
            // are set: Cambria for headings and Calibri for body text.
            A.FontScheme fontScheme1 = new A.FontScheme(
                new A.MajorFont(new A.LatinFont() { Typeface = "Cambria" }, new A.EastAsianFont() { Typeface = "" }, new A.ComplexScriptFont() { Typeface = "" }),
                new A.MinorFont(new A.LatinFont() { Typeface = "Calibri" }, new A.EastAsianFont() { Typeface = "" }, new A.ComplexScriptFont() { Typeface = "" }))
            { Name = "Office" };

            // Each list gets the three entries a format scheme needs at minimum, and every fill
            // and line in them uses the placeholder colour.
            A.FormatScheme formatScheme1 = new A.FormatScheme(
                new A.FillStyleList(PlaceholderFill(), PlaceholderFill(), PlaceholderFill()),
                new A.LineStyleList(PlaceholderLine(9525), PlaceholderLine(25400), PlaceholderLine(38100)),
                new A.EffectStyleList(new A.EffectStyle(new A.EffectList()), new A.EffectStyle(new A.EffectList()), new A.EffectStyle(new A.EffectList())),
                new A.BackgroundFillStyleList(PlaceholderFill(), PlaceholderFill(), PlaceholderFill()))
            { Name = "Office" };

            // ThemeElements takes the colour, font and format schemes in this order; the object
            // defaults and the extra colour scheme list stay empty.
            theme1.Append(new A.ThemeElements(colorScheme1, fontScheme1, formatScheme1), new A.ObjectDefaults(), new A.ExtraColorSchemeList());
            themePart1.Theme = theme1;
        }

        private static A.RgbColorModelHex Rgb(string hex)
        {
            return new A.RgbColorModelHex() { Val = hex };
        }

        private static A.SolidFill PlaceholderFill()
        {
            // phClr is the DrawingML placeholder colour, which takes on whatever colour the
            // referring shape or style supplies.
            return new A.SolidFill(new A.SchemeColor() { Val = A.SchemeColorValues.PhColor });
        }

        /// <summary>
        /// width is in EMUs, at 12700 per point: 9525 is 0.75 pt, 25400 is 2 pt and 38100 is 3 pt.
        /// </summary>
        private static A.Outline PlaceholderLine(int width)
        {
            return new A.Outline(PlaceholderFill()) { Width = width };
        }
    }
}
