/*
 * Prints a SourceGrid grid across landscape pages. It scales the grid to fit the page width,
 * splits the body rows between pages and draws the first three rows as a header on each page.
 * PrintGrid configures and returns the PrintDocument, and printing it raises doc_PrintPage once
 * per page. Before the first page, MaxPrintPages walks the rows to count page breaks for the "page
 * x of y" footer. Between pages, _currentRow holds the next row to print, and after the last page
 * _currentRow and _pageCount return to their starting values.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Editors;

namespace SelleNo
{
    public class solroFen_PrinterEngine
    {
        /// <summary>
        /// Grid being printed, replaced by the one passed to PrintGrid.
        /// </summary>
        SourceGrid.Grid pGrid = new SourceGrid.Grid();
        private System.Drawing.Printing.PrintDocument _doc = new PrintDocument();
        /// <summary>
        /// Caption drawn above the table on every page.
        /// </summary>
        private string _caption = "Leer";
        /// <summary>
        /// 1-based number of the page being drawn, shown in the footer.
        /// </summary>
        private int _pageCount = 1;
        /// <summary>
        /// First body row of the next page; it starts at 3 because rows 0 to 2 are drawn by
        /// DrawHeader.
        /// </summary>
        private int _currentRow = 3; //nach Fixed Rows
        /// <summary>
        /// Row cursor used only by MaxPrintPages, kept apart from _currentRow so that counting
        /// pages does not move the printing position.
        /// </summary>
        private int _currentRowPage = 3; //nach Fixed Rows
        /// <summary>
        /// Page breaks found by MaxPrintPages; the footer's total is this plus one, and zero means
        /// counting has not yet happened.
        /// </summary>
        private int _maxPrintPages;


        public solroFen_PrinterEngine(string caption)
        {

            this._caption = caption;

        }

        /// <summary>
        /// Stores the grid and sets landscape, 300 dpi and margins of 60 hundredths of an inch on
        /// the default page settings; nothing is printed until the caller prints the returned
        /// document.
        /// </summary>
        public System.Drawing.Printing.PrintDocument PrintGrid(SourceGrid.Grid grid)
        {
            this.pGrid = grid;

            int margins = 60;

            _doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
            _doc.DefaultPageSettings.Landscape = true;
            _doc.DefaultPageSettings.PrinterResolution.X = 300;
            _doc.DefaultPageSettings.PrinterResolution.Y = 300;
            _doc.DefaultPageSettings.Margins.Left = margins;
            _doc.DefaultPageSettings.Margins.Top = margins;
            _doc.DefaultPageSettings.Margins.Right = margins;
            _doc.DefaultPageSettings.Margins.Bottom = margins;
            return _doc;

        }
        /// <summary>
        /// Each call finds where one page ends, starting from _currentRowPage, then moves the
        /// cursor past that page and recurses, so the recursion depth follows the page count.
        /// </summary>
        private void MaxPrintPages(PrintPageEventArgs e)
        {
            int cWidth = 0;

            for (int i = 0; i < this.pGrid.ColumnsCount; i++)
            {
                cWidth += (pGrid.Columns[i].Width);
            }
            // With no column width the division below would be by zero, so 1000 is assumed.
            if (cWidth == 0)
            {
                cWidth = 1000;
            }
            // Fits the total column width into the printable width less 10 and never enlarges; for
            // example, columns 1500 wide on a 1000-wide margin area give (1000-10)/1500 = 0.66.
            float scale = ((float)e.MarginBounds.Width - 10) / (float)cWidth;
            if (scale > 1)
            {
                scale = 1;
            }
            //berechne Macimale Seiten....
            ///Höhe:
            int top = e.MarginBounds.Y;
            int bottom = e.MarginBounds.Height;
            float RowsHeights = 0;
            float FooterHeight = 0;
            int newRowEnd;
            // Space kept free on each page: the fixed rows at the current scale plus 20.
            for (int i = 0; i < this.pGrid.FixedRows; i++)
            {
                FooterHeight += this.pGrid.Rows[i].Height * scale;
            }
            FooterHeight += 20; //Page BreakIndex + 5 Pixel Untendrand
                                        //Body

            newRowEnd = this._currentRowPage;
            for (int i = this._currentRowPage; i < this.pGrid.Rows.Count; i++)
            {
                RowsHeights += this.pGrid.Rows[i].Height * scale;
                // The row whose height pushes the total past the free space becomes this page's
                // last row; for example, with 700 free and rows 30 high, the total first passes
                // 700 at the 24th row counted (720).
                if (RowsHeights > (bottom - FooterHeight))
                {
                    newRowEnd = i;
                    break;
                }
            }
            // A break beyond the start row counts one more page; otherwise the rest fits, or the
            // start row alone overflows, and the cursor jumps to the end.
            if (newRowEnd > this._currentRowPage)
            {
                this._currentRowPage = newRowEnd + 1;
                this._maxPrintPages++;
            }
            else {
                this._currentRowPage = this.pGrid.RowsCount;
            }
            if (this._currentRowPage < this.pGrid.RowsCount - 1)
            {
                this.MaxPrintPages(e);
            }
        }

        /// <summary>
        /// Draws one page, using the same scale and break search as MaxPrintPages but starting from
        /// _currentRow.
        /// </summary>
        private void doc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            SourceGrid.Exporter.Image gridImage = new SourceGrid.Exporter.Image();
            // Pages are counted only while _maxPrintPages is still zero, which is the case before
            // the first page.
            if (this._maxPrintPages == 0) {
                this.MaxPrintPages(e);
            } 
            int cWidth = 0;

            for (int i = 0; i < this.pGrid.ColumnsCount; i++)
            {
                cWidth += (pGrid.Columns[i].Width);
            }
            if (cWidth == 0)
            {
                cWidth = 1000;
            }
            float scale = ((float)e.MarginBounds.Width - 10) / (float)cWidth;
            if (scale > 1)
            {
                scale = 1;
            }
            //berechne Macimale Seiten....
            ///Höhe:
            int top = e.MarginBounds.Y;
            int bottom = e.MarginBounds.Height;
            float RowsHeights = 0;
            float FooterHeight = 0;
            int newRowEnd;
            for (int i = 0; i < this.pGrid.FixedRows; i++)
            {
                FooterHeight += this.pGrid.Rows[i].Height * scale;
            }
            FooterHeight += 20; //Page BreakIndex + 5 Pixel Untendrand
            //Body

            newRowEnd = this._currentRow;
            for (int i = this._currentRow; i < this.pGrid.Rows.Count; i++)
            {
                RowsHeights += this.pGrid.Rows[i].Height * scale;
                if (RowsHeights > (bottom - FooterHeight))
                {
                    newRowEnd = i;
                    break;
                }
            }
            //Text Über der Tabelle
            using (Font captionFont = new Font("Arial", 6))
            using (SolidBrush captionBrush = new SolidBrush(Color.Black))
            {
                e.Graphics.DrawString(this._caption, captionFont, captionBrush, e.MarginBounds.X, e.MarginBounds.Top - 20);
            }
            //Tabelleninformationen
            e.Graphics.ScaleTransform(scale, scale);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            int pztop = top + (int)(top * (scale / 2));
            int pzleft = (2 * e.MarginBounds.X) + (int)(e.MarginBounds.X * (scale / 2));
            // Converts the margin position into scaled coordinates: with margin X 60 and scale
            // 0.5, drawing at 120 lands at 60 on paper.
            pztop = (int)(e.MarginBounds.Y / scale);
            pzleft = (int)(e.MarginBounds.X / scale);
            //Header
            pztop += this.DrawHeader(this.pGrid, e.Graphics, pzleft, pztop);
            // No overflow means every remaining row fits, so this page runs to the last row.
            if (newRowEnd == this._currentRow)
            {
                newRowEnd = this.pGrid.Rows.Count - 1;
            }
            top = this.DrawBody(this.pGrid, e.Graphics, pzleft, pztop, this._currentRow, newRowEnd);
            // Back to paper coordinates so the footer is drawn unscaled.
            e.Graphics.ResetTransform();
            String footerText = "Seite: " + _pageCount.ToString() + " von " + (this._maxPrintPages + 1);
            using (Font footerFont = new Font("Arial", 6))
            using (SolidBrush footerBrush = new SolidBrush(Color.Black))
            {
                SizeF footerSize = e.Graphics.MeasureString(footerText, footerFont);
                // Right-aligns the footer 10 units inside the right margin, 5 units below the
                // printable area.
                e.Graphics.DrawString(footerText, footerFont, footerBrush, e.MarginBounds.X + e.MarginBounds.Width - footerSize.Width - 10, e.MarginBounds.Top + e.MarginBounds.Height + 5);
            }

            _pageCount++;
            // Rows remain, so the next page starts at the row after this page's last one.
            if (newRowEnd < this.pGrid.Rows.Count - 1)
            {
                e.HasMorePages = true;
                _currentRow = newRowEnd + 1;
            }
            else
            {
                // Last page: the row cursor goes back to the first body row and the page number to
                // 1.
                e.HasMorePages = false;
                _currentRow = 3;
                _pageCount = 1;
            }
        }
        /// <summary>
        /// Exports rows 0 to 2 over all columns at the given point and returns their summed
        /// unscaled height, skipping indices beyond the row count.
        /// </summary>
        private int DrawHeader(SourceGrid.Grid pGrid, Graphics gfx, int left, int top)
        {
            SourceGrid.Exporter.Image gridImage = new SourceGrid.Exporter.Image();
            gridImage.Export(pGrid, gfx, new SourceGrid.Range(0, 0, 2, pGrid.Columns.Count - 1), new System.Drawing.Point(left, top));
            int newTop = 0;
            for (int i = 0; i <= 2; i++)
            {
                if (i < pGrid.RowsCount)
                {
                    newTop += pGrid.Rows[i].Height;
                }
            }
            return newTop;
        }
        /// <summary>
        /// Exports rows startRow to endRow over all columns at the given point. An out-of-range
        /// start or end draws nothing and returns top unchanged; otherwise the result is the summed
        /// height of rows 0 to 2, as in DrawHeader.
        /// </summary>
        private int DrawBody(SourceGrid.Grid pGrid, Graphics gfx, int left, int top, int startRow, int endRow)
        {
            SourceGrid.Exporter.Image gridImage = new SourceGrid.Exporter.Image();
            if (startRow < 0 || startRow > pGrid.RowsCount - 1) {
                return top;
            }
            if (endRow < 0 || endRow > pGrid.RowsCount - 1)
            {
                return top;
            }
            gridImage.Export(pGrid, gfx, new SourceGrid.Range(startRow, 0, endRow, pGrid.Columns.Count - 1), new System.Drawing.Point(left, top));
            int newTop = 0;
            for (int i = 0; i <= 2; i++)
            {
                if (i < pGrid.RowsCount)
                {
                    newTop += pGrid.Rows[i].Height;
                }
            }
            return newTop;
        }
    }
}
