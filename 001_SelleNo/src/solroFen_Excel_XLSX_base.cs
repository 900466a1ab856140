/*
 * Holds an in-memory model of a spreadsheet (column widths, rows of cells with merge ranges, and
 * reusable cell styles) and turns it into an OpenXML worksheet. A subclass fills the protected
 * Columns, Rows, CellStyles and StringTable lists. GenerateWorksheetPart1Content then walks
 * Columns and Rows in order and writes each cell as a shared-string reference looked up by its
 * text. It also adds merge ranges and outline levels for grouped rows. The colour helpers convert
 * System.Drawing colours into the ARGB hex form that the spreadsheet schema stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace SelleNo
{
    public partial class solroFen_Excel_XLSX
    {
        /// <summary>
        /// Format shared by cells that look alike, so each distinct look is stored once and every
        /// matching cell reuses the same instance. StyleIndex is the value a written cell points
        /// at.
        /// </summary>
        protected class SolroFen_ExcelStyle
        {

            /// <summary>
            /// These defaults apply until a style is filled in from a grid cell.
            /// </summary>
            public Color FontColor = Color.Black;
            public Color BackgroundColor = Color.White;

            public Font CellFont { get; set; }
            public HorizontalAlignmentValues HAlign { get; set; }
            public VerticalAlignmentValues VAlign { get; set; }
            public String Name { get; set; }
            public UInt32 StyleIndex { get; set; }
            /// <summary>
            /// True for header cells whose text is turned. In the first sheet row it switches that
            /// row to a custom height.
            /// </summary>
            public bool VerticalOrientation { get; set; }
        }

        protected class SolroFen_ExcelColumn
        {
            public double Width { get; set; }
        }

        /// <summary>
        /// One written cell. CellReference is its own address, such as B3. RangeSpan is the
        /// bottom-right address of the area it covers, and it equals CellReference when nothing is
        /// merged.
        /// </summary>
        protected class SolroFen_ExcelCell
        {
            public string CellValue { get; set; }
            public string CellReference { get; set; }
            public string RangeSpan { get; set; }
            public SolroFen_ExcelStyle Style { get; set; }
            public bool IsGroup { get; set; }

        }

        /// <summary>
        /// IsGroupRow marks a group header. Rows after it are written as outline members, and
        /// IsCollapsed decides whether they are hidden.
        /// </summary>
        protected class SolroFen_ExcelRow
        {
            public int Height { get; set; }

            public List<SolroFen_ExcelCell> Cells
            {
                get { return _Cells; }
            }

            public bool IsGroupRow { get; set; }
            public bool IsCollapsed { get; set; }

            private List<SolroFen_ExcelCell> _Cells = new List<SolroFen_ExcelCell>();
        }

        /// <summary>
        /// Builds the whole worksheet from Columns and Rows, so both must be filled first, and
        /// every cell text must already be in the shared string table. Sheet rows are numbered from
        /// 1 in list order, so a row's position in Rows fixes its Excel row number.
        /// </summary>
        private void GenerateWorksheetPart1Content(WorksheetPart worksheetPart1) 
        {
            Worksheet worksheet1 = new Worksheet();
            worksheet1.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            SheetViews sheetViews1 = new SheetViews();
            SheetView sheetView1 = new SheetView() { TabSelected = true, WorkbookViewId = (UInt32Value)0U };
            sheetViews1.Append(sheetView1);
            SheetFormatProperties sheetFormatProperties1 = new SheetFormatProperties() { BaseColumnWidth = (UInt32Value)10U, DefaultRowHeight = 15D };
            SheetData sheetData1 = new SheetData();

            Columns columns1 = new Columns();
            // Excel column indices start at 1, and each Column entry covers exactly one column, so
            // the n-th width goes to column n.
            UInt32 i = 1;
            foreach(SolroFen_ExcelColumn col in Columns)
            {
                Column column1 = new Column() { Min = i, Max = i, Width = col.Width, CustomWidth = true};
                columns1.Append(column1);
                i++;
            }

            // Merge ranges are collected across all rows and attached once at the end.
            MergeCells mergeCells = new MergeCells();
            UInt32 rowI = 1;

            // Once a group header is seen, every later non-group row is written at outline level
            // 1, and the flag is never cleared. A new group header only refreshes the collapsed
            // state.
            bool InGroup = false;
            bool GroupCollapsed = false;
            foreach(SolroFen_ExcelRow row in Rows)
            {
                int height = row.Height;
                Row newRow = null;
                if(row.IsGroupRow)
                {
                    newRow = new Row() { RowIndex = rowI, CustomHeight = true };                    
                    InGroup = true;
                    GroupCollapsed = row.IsCollapsed;                    
                }
                else
                {
                    if(InGroup)
                    {
                        // Members of a collapsed group are written hidden, so they stay folded
                        // under the header when the file is opened.
                        newRow = new Row() { RowIndex = rowI, OutlineLevel = (byte)1, CustomHeight = true, Hidden=GroupCollapsed };                        
                    }
                    else
                    {
                        newRow = new Row() { RowIndex = rowI, CustomHeight = true };                        
                    }
                }
                // Every row starts at a fixed height of 15 regardless of the grid row height; only
                // the vertical-header case below changes it.
                newRow.Height = 15;
                foreach (SolroFen_ExcelCell cell in row.Cells)
                {
                    // Text is stored as an index into the shared string table rather than inline.
                    // The index is the item's position as found by GetSharedStringId.
                    Cell cell1 = new Cell() { CellReference = cell.CellReference, StyleIndex = cell.Style.StyleIndex, DataType = CellValues.SharedString };
                    CellValue cellValue1 = new CellValue();
                    cellValue1.Text = GetSharedStringId(cell.CellValue).ToString();
                    cell1.Append(cellValue1);
                    newRow.Append(cell1);

                    // Turned header text needs a taller first row: a grid height of 100 gives 70.
                    // All other rows keep 15.
                    if (cell.Style.VerticalOrientation && rowI == 1)
                    {
                        newRow.Height = row.Height-30;
                    }

                    //MergeRows
                    if (cell.RangeSpan != cell.CellReference)
                    {
                        // A cell whose RangeSpan differs from its own address starts a merged
                        // area; for example B3 with span D4 gives the range B3:D4. Covered cells
                        // carry their own address as span and add nothing.
                        MergeCell mergeRows = new MergeCell() { Reference = cell.CellReference + ":" + cell.RangeSpan };
                        mergeCells.Append(mergeRows);
                    }
                }

                sheetData1.Append(newRow);
                rowI++;
            }

            PageMargins pageMargins1 = new PageMargins() { Left = 0.7D, Right = 0.7D, Top = 0.787401575D, Bottom = 0.787401575D, Header = 0.3D, Footer = 0.3D };
            // Id must match a relationship id of this worksheet part.
            PageSetup pageSetup1 = new PageSetup() { PaperSize = (UInt32Value)9U, Orientation = OrientationValues.Portrait, HorizontalDpi = (UInt32Value)300U, VerticalDpi = (UInt32Value)300U, Id = "rId1" };

            // Children are appended in the order the worksheet schema requires. A different order
            // yields a file that spreadsheet programs may reject.
            worksheet1.Append(sheetViews1);
            worksheet1.Append(sheetFormatProperties1);
            worksheet1.Append(columns1);
            worksheet1.Append(sheetData1);
            // An empty mergeCells element is not valid, so it is only written when at least one
            // merge was found.
            if (mergeCells.HasChildren)
            {
                worksheet1.Append(mergeCells);
            }
            worksheet1.Append(pageMargins1);
            worksheet1.Append(pageSetup1);

            worksheetPart1.Worksheet = worksheet1;
        }

        /// <summary>
        /// Writes a fixed modification time and author into the package core properties,
        /// independent of when the file is actually created.
        /// </summary>
        private void SetPackageProperties(OpenXmlPackage document)
        {
            document.PackageProperties.Modified = System.Xml.XmlConvert.ToDateTime(@"2013-07-01T13:27:07Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            document.PackageProperties.LastModifiedBy = @"Erika Beispiel ";
        }


        /// <summary>
        /// Linear search over the shared string table. It returns the zero-based position of the
        /// first item whose text equals cellText, or -1 when none does, so the cost grows with the
        /// table size for each cell written.
        /// </summary>
        private int GetSharedStringId(string cellText)
        {
            int ret = 0;
            foreach (SharedStringItem sharedStringItem in this._SharedStringTablePart1.SharedStringTable.Elements<SharedStringItem>())
            {
                if (sharedStringItem.InnerText == cellText)
                {
                    return ret;
                }
                ret++;
            }
            return -1;
        }

        /// <summary>
        /// Distinct cell texts in first-seen order. AddStringToTable keeps each value once, so
        /// duplicates such as repeated empty strings collapse to one entry.
        /// </summary>
        protected List<string> StringTable = new List<string>();
        protected void AddStringToTable(string text)
        {
            bool Found = false;
            foreach(string S in StringTable)
            {
                if (S == text)
                {
                    Found = true;
                    break;
                }
            }
            if (!Found)
            {
                StringTable.Add(text);
            }
        }


        /// <summary>
        /// Filled by a subclass (InsertContent in the plan-control export) and read in list order
        /// when the worksheet is generated.
        /// </summary>
        protected List<SolroFen_ExcelColumn> Columns = new List<SolroFen_ExcelColumn>();
        protected List<SolroFen_ExcelRow> Rows = new List<SolroFen_ExcelRow>();
        /// <summary>
        /// Distinct styles found so far; a new entry is appended only when no existing one matches.
        /// </summary>
        protected List<SolroFen_ExcelStyle> CellStyles = new List<SolroFen_ExcelStyle>();

        /// <summary>
        /// All three colour helpers write the colour as eight hex digits in the order alpha, red,
        /// green, blue. For example, Color.Red becomes FFFF0000 and Color.White becomes FFFFFFFF.
        /// </summary>
        private ForegroundColor TranslateForeground(Color fillColor)
        {
            ForegroundColor foregroundColor1 = new ForegroundColor();
            foregroundColor1.Rgb = new HexBinaryValue() { Value = fillColor.ToArgb().ToString("X8") };
            return foregroundColor1;
        }

        private BackgroundColor TranslateBackground(Color fillColor)
        {
            BackgroundColor backgroundColor1 = new BackgroundColor();
            backgroundColor1.Rgb = new HexBinaryValue() { Value = fillColor.ToArgb().ToString("X8") };
            return backgroundColor1;
        }

        private DocumentFormat.OpenXml.Spreadsheet.Color TranslateColor(Color fillColor)
        {
            DocumentFormat.OpenXml.Spreadsheet.Color color1 = new DocumentFormat.OpenXml.Spreadsheet.Color();
            color1.Rgb = new HexBinaryValue() { Value = fillColor.ToArgb().ToString("X8") };
            return color1;
        }
    }
}
