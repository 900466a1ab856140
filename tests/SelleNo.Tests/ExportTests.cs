/*
 * Checks each way the board leaves the program: printing through the preview to a PDF printer, an
 * Excel workbook validated with the Open XML SDK, a PNG image and an HTML page. Printing runs
 * inside the shown board and answers the preview from a dialog handler. The other exports are
 * called directly on an opened board, and the written files are inspected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;
using SelleNo;
using SelleNoHost;
using Xunit;

public class ExportTests
{
    [Fact]
    public void PrintShowsThePreviewAndPrintsToThePdfPrinter()
    {
        string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // Set one second back, so a file written right at the start still counts as new when
        // compared with its last write time.
        DateTime start = DateTime.Now.AddSeconds(-1);
        PlanningBoardHost host = Board.Open();
        bool previewed = false;
        Board.WhileShown(host, () =>
        {
            Board.OnNextDialog(preview =>
            {
                PrintPreviewControl control = Board.All<PrintPreviewControl>(preview).First();
                // The preview must hold a document and show "PDF" in its first combo box before
                // "Drucken" sends it to print.
                previewed = control.Document != null && Board.All<ComboBox>(preview).First().Text == "PDF";
                Board.Press(preview, "Drucken");
            });
            Board.Toolbar(host, ToolBarButtons.PRINT);
        });

        Assert.True(previewed);
        string pdf = null;
        // Polls the user's PDF folder every 500 ms, up to 60 times (30 seconds), for a file
        // written since start; the folder may not exist yet.
        for (int i = 0; i < 60 && pdf == null; i++, Thread.Sleep(500))
            pdf = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start) : null;
        Assert.NotNull(pdf);
        // A further pause before reading so the printer has finished writing; the first characters
        // must be the %PDF header.
        Thread.Sleep(500);
        Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 8));
    }

    [Fact]
    public void ExcelExportWritesAValidWorkbookWithWidthsMergesStylesAndOutline()
    {
        PlanningBoardHost host = Board.Open();
        string file = Path.Combine(Board.NewFolder(), "board.xlsx");
        // With the Service group collapsed, the sheet is expected to carry 2 hidden rows among 5
        // at outline level 1.
        host.Handler.RowGroups.First(g => g.GroupName == "Service").Collapsed = true;
        host.Handler.InvalidateGrid();
        // the export then opens the file with its program, which Linux does not have
        Exception opening = Record.Exception(() => host.Handler.ExcelWorkerFunc(file));
        Assert.IsType<System.ComponentModel.Win32Exception>(opening);

        using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false))
        {
            Assert.Empty(new OpenXmlValidator().Validate(doc).Select(e => e.Description));
            Worksheet sheet = doc.WorkbookPart.WorksheetParts.First().Worksheet;
            // Thirty-three columns, a wider second column, a merged A1:A3 cell and more than three
            // cell formats show that widths, merges and styles were written.
            Assert.Equal(33, sheet.Descendants<Column>().Count());
            Assert.True(sheet.Descendants<Column>().ElementAt(1).Width > sheet.Descendants<Column>().ElementAt(3).Width);
            Assert.Contains(sheet.Descendants<MergeCell>(), m => m.Reference == "A1:A3");
            Assert.True(doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Count > 3);
            Row[] rows = sheet.Descendants<Row>().ToArray();
            Assert.Equal(11, rows.Length);
            Assert.Equal(2, rows.Count(r => r.Hidden != null && r.Hidden.Value));
            Assert.Equal(5, rows.Count(r => r.OutlineLevel != null && r.OutlineLevel.Value == 1));
            Assert.Contains(doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>(), s => s.InnerText == "Lea Roth");
        }
    }

    [Fact]
    public void ImageAndHtmlExportsWriteTheBoard()
    {
        PlanningBoardHost host = Board.Open();
        SourceGrid.Grid grid = Board.GridOf(host);
        string dir = Board.NewFolder();
        host.Handler.ExportToImage(Path.Combine(dir, "board.png"), "PNG");
        new SolroFenExporter().PrintAsHtml(grid, Path.Combine(dir, "board.html"));

        using (Bitmap image = new Bitmap(Path.Combine(dir, "board.png")))
        {
            // The image is exactly as wide as all grid columns together, and 5 px left of the
            // centre of the resource's cell for next week it is LightGreen.
            Assert.Equal(Enumerable.Range(0, grid.ColumnsCount).Sum(c => grid.Columns[c].Width), image.Width);
            Point jan = Board.Center(grid, Board.RowOf(grid, "Jan Maier"), Board.ColumnOf(host, host.CurrentWeek.AddDays(7)));
            Assert.Equal(System.Drawing.Color.LightGreen.ToArgb(), image.GetPixel(jan.X - 5, jan.Y).ToArgb());
        }
        string html = File.ReadAllText(Path.Combine(dir, "board.html"));
        // The HTML must keep the three-row span, a name cell and the LightGreen fill as an inline
        // style.
        Assert.Contains("<td colspan=\"1\" rowspan=\"3\"", html);
        Assert.Contains(">Max Vogt</td>", html);
        Assert.Contains("background-color:LightGreen", html);
    }
}
