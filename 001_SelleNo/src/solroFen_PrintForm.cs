/*
 * Shows a print preview of a PrintDocument that the caller assigns through Document, below a bar
 * with a printer list and buttons. The arrows move the preview's start page. Printing sends the
 * same document to the printer picked in the list, then closes the form with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelleNo
{
    /// <summary>
    /// Print preview of the board with a printer choice: "Drucken" prints the document on the chosen
    /// printer and closes the preview, the arrows page through it, "Schließen" closes without printing.
    /// </summary>
    public class solroFen_PrintForm : Form
    {
        private readonly PrintPreviewControl _Preview;
        private readonly ComboBox _Printers;
        private readonly Button bttnPrint;

        public solroFen_PrintForm(solroFen_GridHandler handler)
        {
            Panel bar = new Panel() { Dock = DockStyle.Top, Height = 32 };
            _Printers = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(4, 5), Size = new Size(220, 21) };
            foreach (string printer in PrinterSettings.InstalledPrinters)
                _Printers.Items.Add(printer);
            // Assigning a name that is not in the list leaves nothing selected, which is why the
            // next step falls back to the first printer. With no printers installed the list stays
            // empty, and a print click then does nothing.
            _Printers.SelectedItem = new PrinterSettings().PrinterName;
            if (_Printers.SelectedIndex < 0 && _Printers.Items.Count > 0)
                _Printers.SelectedIndex = 0;
            bttnPrint = new Button() { Text = "Drucken", Location = new Point(230, 4), Size = new Size(80, 24) };
            bttnPrint.Click += bttnPrint_Click;
            Button previous = new Button() { Text = "<", Location = new Point(320, 4), Size = new Size(30, 24) };
            // The page buttons read _Preview only when clicked, after the constructor has assigned
            // it below; going back stops at page 0.
            previous.Click += (s, e) => _Preview.StartPage = Math.Max(0, _Preview.StartPage - 1);
            Button next = new Button() { Text = ">", Location = new Point(352, 4), Size = new Size(30, 24) };
            next.Click += (s, e) => _Preview.StartPage = _Preview.StartPage + 1;
            Button close = new Button() { Text = "Schließen", Location = new Point(392, 4), Size = new Size(80, 24), DialogResult = DialogResult.Cancel };
            bar.Controls.AddRange(new Control[] { _Printers, bttnPrint, previous, next, close });

            _Preview = new PrintPreviewControl() { Dock = DockStyle.Fill, AutoZoom = true };
            // The preview is added before the bar because docking lays out later-added controls
            // first, so the bar claims the top strip and the fill control takes the space left
            // below it.
            Controls.Add(_Preview);
            Controls.Add(bar);
            CancelButton = close;
            Text = handler.GridDescription.PrintCaption;
            ClientSize = new Size(900, 650);
            StartPosition = FormStartPosition.CenterParent;
        }

        public PrintDocument Document
        {
            get { return _Preview.Document; }
            set { _Preview.Document = value; }
        }

        private void bttnPrint_Click(object sender, EventArgs e)
        {
            // Without a document or a chosen printer the click is ignored and the form stays open.
            if (Document == null || _Printers.SelectedItem == null)
                return;
            Document.PrinterSettings.PrinterName = (string)_Printers.SelectedItem;
            Document.PrintController = new StandardPrintController(); // the preview left its own controller there
            Document.Print();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
