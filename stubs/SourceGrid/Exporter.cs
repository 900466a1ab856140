// Stand-in for SourceGrid's exporters (outside library, not served): a range of cells drawn to a
// bitmap or a Graphics, and the grid written as an HTML table, as the planning board calls them.
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;

namespace SourceGrid.Exporter
{
    public class Image
    {
        /// <summary>A bitmap of the range, every row and column at its size.</summary>
        public Bitmap Export(GridBase grid, Range range)
        {
            return Draw(grid, range, 1);
        }

        /// <summary>
        /// Draws the range onto a Graphics with its top left corner at destination, as a picture drawn
        /// at twice the size (text drawn straight onto a printer page lands in the wrong place under Mono).
        /// </summary>
        public void Export(GridBase grid, Graphics graphics, Range range, Point destination)
        {
            using (Bitmap bitmap = Draw(grid, range, 2))
                graphics.DrawImage(bitmap, new RectangleF(destination.X, destination.Y, bitmap.Width / 2f, bitmap.Height / 2f));
        }

        private static Bitmap Draw(GridBase grid, Range range, int scale)
        {
            int width = 0, height = 0;
            for (int c = range.Start.Column; c <= range.End.Column; c++)
                width += grid.Columns[c].Width;
            for (int r = range.Start.Row; r <= range.End.Row; r++)
                height += grid.Rows[r].Height;
            Bitmap bitmap = new Bitmap(System.Math.Max(1, width * scale), System.Math.Max(1, height * scale));
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.ScaleTransform(scale, scale);
                grid.DrawRange(graphics, range, Point.Empty);
            }
            return bitmap;
        }
    }

    public enum ExportHTMLMode
    {
        HTMLAndBody
    }

    public class HTML
    {
        private readonly ExportHTMLMode _mode;
        private readonly Stream _stream;

        /// <param name="imagesPath">folder for cell images; the cells here hold text only, so none are written</param>
        /// <param name="imagesLink">link to that folder in the page</param>
        public HTML(ExportHTMLMode mode, string imagesPath, string imagesLink, Stream stream)
        {
            _mode = mode;
            _stream = stream;
        }

        /// <summary>Writes the grid as a table: spans, colours and text of each cell; hidden rows are left out. The stream stays open.</summary>
        public void Export(GridBase grid)
        {
            StringBuilder html = new StringBuilder();
            if (_mode == ExportHTMLMode.HTMLAndBody)
                html.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
            html.AppendLine("<table border=\"1\" style=\"border-collapse:collapse\">");
            for (int r = 0; r < grid.RowsCount; r++)
            {
                if (grid.Rows[r].Height == 0)
                    continue;
                html.Append("<tr>");
                for (int c = 0; c < grid.ColumnsCount; c++)
                {
                    Cells.Cell cell = (Cells.Cell)grid[r, c];
                    if (cell == null)
                        html.Append("<td></td>");
                    else if (cell.Range.Start.Row == r && cell.Range.Start.Column == c)
                        html.AppendFormat("<td colspan=\"{0}\" rowspan=\"{1}\" style=\"background-color:{2};color:{3}\">{4}</td>",
                            cell.ColumnSpan, cell.RowSpan, ColorTranslator.ToHtml(cell.View.BackColor), ColorTranslator.ToHtml(cell.View.ForeColor),
                            WebUtility.HtmlEncode(cell.DisplayText));
                }
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table>");
            if (_mode == ExportHTMLMode.HTMLAndBody)
                html.AppendLine("</body></html>");
            byte[] bytes = Encoding.UTF8.GetBytes(html.ToString());
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }
    }
}
