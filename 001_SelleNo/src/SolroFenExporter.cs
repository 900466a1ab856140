/*
 * Exports a SourceGrid grid to a file, either as a single bitmap image or as HTML. The image path
 * renders every row and column into one bitmap and saves it in the chosen format. The HTML path
 * writes into an in-memory stream first, then copies that text to the target path.
 */
using System;
using SourceGrid.Exporter;
using System.Security.Permissions;
using System.Drawing.Imaging;
using System.IO;

namespace SelleNo
{
    public class SolroFenExporter
    {

        public void PrintAsImage(SourceGrid.Grid grid, string absPath, string imageFormat)
        {
            SourceGrid.Exporter.Image gridImage = new SourceGrid.Exporter.Image();
            var bmp1 = gridImage.Export(grid,
            new SourceGrid.Range(0, 0, grid.Rows.Count - 1, grid.Columns.Count - 1));
            // Any format string other than "JPEG" or "PNG" (matched case-sensitively) ends up as
            // BMP.
            var format = ImageFormat.Bmp;
            switch (imageFormat)
            {
                case "JPEG":
                    format = ImageFormat.Jpeg;
                    break;
                case "PNG":
                    format = ImageFormat.Png;
                    break;
                case "BMP":
                    format = ImageFormat.Bmp;
                    break;
            }
            try
            {
                bmp1.Save(absPath, format);
            }
            finally
            {
                bmp1.Dispose();
            }
        }
        public void PrintAsHtml(SourceGrid.Grid grid, string absPath)
        {
            Stream stream = new MemoryStream();
            SourceGrid.Exporter.HTML html = new SourceGrid.Exporter.HTML(SourceGrid.Exporter.ExportHTMLMode.HTMLAndBody, absPath, absPath, stream);
            html.Export(grid);
            // Rewinds to the start so ReadToEnd returns everything the exporter wrote rather than
            // nothing.
            stream.Seek(0, SeekOrigin.Begin);
            System.IO.TextReader rtd = new System.IO.StreamReader(stream);
            System.IO.File.WriteAllText(absPath, rtd.ReadToEnd());
        }



    }
}
