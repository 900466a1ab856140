/*
 * Drives the TXManaged editor end to end through its ribbon. Each test starts an Editor with a
 * command line, clicks command ids, answers the dialogs it opens with handlers queued through
 * OnDialog and OnMessage, and checks the result through Plain, Rtf and the TextControl. Handlers
 * must be queued before the click that opens the dialog, in the order the dialogs appear; a dialog
 * stays open across several handlers as long as its handler leaves it visible. Jobs that start the
 * program again run it through StartedProgram and wait for the new window. Printing is checked by
 * reading the PDF printer's output with pdftotext and pdftoppm.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TXManaged;
using TXTextControl;
using Xunit;

/// <summary>The jobs of the editor, each driven from the program's start through its ribbon.</summary>
public class EditorTests
{
    /// <summary>
    /// A two-paragraph letter in Arial at \fs24, which is 12 pt since RTF font sizes count half
    /// points; the tests search its words "zwei", "Kisten" and "wir".
    /// </summary>
    private const string Letter = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24 Sehr geehrte Damen und Herren,\par wir liefern zwei Kisten.\par}";

    /// <summary>
    /// Each call writes the letter as brief.rtf into a new temporary folder, so tests that change
    /// or save it do not meet each other's files.
    /// </summary>
    private static string WriteLetter()
    {
        string folder = Path.Combine(Path.GetTempPath(), "txm-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(folder);
        string rtf = Path.Combine(folder, "brief.rtf");
        File.WriteAllText(rtf, Letter);
        return rtf;
    }

    [Fact]
    public void FileJobs_OpenSaveSaveAsRecentAndNew()
    {
        string rtf = WriteLetter();
        using (var e = new Editor(rtf))
        {
            Assert.Contains("wir liefern zwei Kisten.", e.Plain);

            // Selection positions count a line break as one character, so the index is taken on
            // the text with "\r\n" turned into "\n".
            e.Text.Select(e.Text.Text.Replace("\r\n", "\n").IndexOf("zwei"), 4);
            e.Text.Selection.Text = "drei";
            e.Click(5003); // save
            // Save writes back to the file that was opened from the command line.
            Assert.Contains("drei Kisten", File.ReadAllText(rtf));

            // Each Save As command gets a queued file-dialog handler naming its target in the
            // editor's folder, and must then have written that file.
            foreach (var saveAs in new[] { Tuple.Create(11041u, "brief.docx"), Tuple.Create(11042u, "kopie.rtf"), Tuple.Create(11043u, "brief.pdf"), Tuple.Create(11044u, "brief.html"), Tuple.Create(11045u, "brief.txt") })
            {
                string target = e.Path2(saveAs.Item2);
                e.OnDialog(d => Editor.ChooseFile(d, target));
                e.Click(saveAs.Item1);
                Assert.True(File.Exists(target), saveAs.Item2);
            }
            // The PDF must begin with its %PDF header, and the plain-text export must match
            // exactly, with CRLF after each paragraph.
            Assert.StartsWith("%PDF", File.ReadAllText(e.Path2("brief.pdf")));
            Assert.Contains(@"drei Kisten", File.ReadAllText(e.Path2("kopie.rtf")));
            Assert.Contains("drei Kisten", File.ReadAllText(e.Path2("brief.html")));
            Assert.Equal("Sehr geehrte Damen und Herren,\r\nwir liefern drei Kisten.\r\n", File.ReadAllText(e.Path2("brief.txt")));
            // A second editor opens the written .docx to show that the changed text survived the
            // round trip.
            using (var docx = new Editor(e.Path2("brief.docx")))
                Assert.Contains("wir liefern drei Kisten.", docx.Plain);

            // a text file, opened with the open button
            File.WriteAllText(e.Path2("notiz.txt"), "Erste Zeile\r\nZweite Zeile\r\n");
            e.OnDialog(d => Editor.ChooseFile(d, e.Path2("notiz.txt")));
            // Opening replaces the text, and the window title shows the new file's name.
            e.Click(5002);
            Assert.Equal("Erste Zeile\r\nZweite Zeile\r\n", e.Plain);
            Assert.Contains("notiz.txt", e.Form.Text);

            // the recent list: the file opened last comes first, the letter last
            e.Click(5009, "_5");
            // The "_5" item of the recent list reopens the letter, with the change saved earlier.
            Assert.Contains("brief.rtf", e.Form.Text);
            Assert.Contains("drei Kisten", e.Plain);

            // The insertion marks the text as changed, so New first asks to save; the queued No
            // discards the change.
            e.Text.Selection.Text = "Neu: ";
            e.OnMessage(DialogResult.No);
            e.Click(5001); // new: asks to save the change, then the blank template
            // Exactly one message box appeared, and the new text is empty but carries the
            // template's TocTitle style.
            Assert.Single(e.Messages);
            Assert.Equal("", e.Plain);
            Assert.Contains("TocTitle", e.Text.InputFormat.StyleNames);
        }

        // the template gallery starts the program again with a template beside the program's folder
        string programFolder = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);
        // StartedProgram runs the program in an application domain of its own. The template
        // commands start a new process, which is recognised by its window title, matched by the
        // file in its command line and then killed.
        using (var program = new StartedProgram())
        {
            // Do runs a static method on the main window's thread, hence the named helper methods
            // below.
            program.Do(OpenInvoiceTemplate);
            Assert.True(StartedProgram.StartedAgainWith(programFolder + "\\..\\invoice.docx", "invoice.docx - TXManaged"));
            program.Do(OpenShippingLabelTemplate);
            Assert.True(StartedProgram.StartedAgainWith(programFolder + "\\..\\shippinglabel.docx", "shippinglabel.docx - TXManaged"));
        }
    }

    /// <summary>
    /// Helpers for StartedProgram.Do; the command ids open the invoice and shipping-label
    /// templates, as the paths checked above show.
    /// </summary>
    private static void OpenInvoiceTemplate(Form form) { Editor.Click(form, 11060); }

    private static void OpenShippingLabelTemplate(Form form) { Editor.Click(form, 11061); }

    [Fact]
    public void FileJobs_AMissingFileOptionsPrintingAndAbout()
    {
        // The file does not exist, so Editor(true, ...) queues a message answer before the form
        // starts and keeps the message shown at start-up.
        string missing = Path.Combine(Path.GetTempPath(), "txm-fehlt.rtf");
        using (var e = new Editor(true, missing))
        {
            Assert.Contains("existiert nicht", e.Messages.Single());
            Assert.Equal("", e.Plain);

            // Options (5006): the watermark, and a page size typed as width x height; "595 x 842"
            // gives a height of 842.
            e.OnDialog(d => { Editor.Named<TextBox>(d, "_txtWatermark").Text = "ENTWURF"; Editor.Named<TextBox>(d, "_txtPageSize").Text = "595 x 842"; Editor.Named<Button>(d, "_btnOK").PerformClick(); });
            e.Click(5006);
            Assert.Equal("ENTWURF", e.Form.GetRtfEditorOptions().sWatermark);
            Assert.Equal(842, e.Form.GetRtfEditorOptions().pageSize.Height);

            // Three handlers in order: the options dialog with the invalid "A4", the message it
            // gives (naming the "Breite x Höhe" form), and the cancel of the dialog that follows.
            // The earlier size is kept.
            e.OnDialog(d => { Editor.Named<TextBox>(d, "_txtPageSize").Text = "A4"; Editor.Named<Button>(d, "_btnOK").PerformClick(); });
            e.OnMessage();
            e.OnDialog(d => Editor.Named<Button>(d, "_btnCancel").PerformClick());
            e.Click(5006);
            Assert.Contains("Breite x Höhe", e.Messages.Last());
            Assert.Equal("595 x 842", e.Form.GetRtfEditorOptions().sPageSize);

            // print (the dialog), quick print and the preview: two pages with the watermark, to CUPS' PDF printer;
            // the first with a table under two lines
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Two lines, a table (2022), a page break at the end (2021) and "Anlage" on the second
            // page. start lies one second back, so PDFs written in the same second still count.
            e.Text.Selection.Text = "Lieferschein Nummer eins\r\nzwei Kisten\r\n";
            e.Click(2022);
            e.Text.Select(e.Text.Text.Replace("\r\n", "\n").Length, 0);
            e.Click(2021);
            e.Text.Selection.Text = "Anlage";
            // The print dialog (5008) is confirmed with OK; quick print (11051) opens no dialog.
            e.OnDialog(d => Editor.Controls(d).OfType<Button>().First(b => b.Text == "OK").PerformClick());
            e.Click(5008);
            e.Click(11051);
            int previewed = 0;
            // The preview handler pumps until the preview control's private page_infos array holds
            // pages, keeps their count and closes the window; a null array counts as empty.
            e.OnDialog(d =>
            {
                // the pages the preview window made
                var preview = Editor.Controls(d).OfType<PrintPreviewControl>().Single();
                var pages = preview.GetType().GetField("page_infos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                e.Pump(() => (previewed = ((Array)pages.GetValue(preview) ?? new object[0]).Length) > 0);
                d.Close();
            });
            e.Click(11052);
            Assert.Equal(2, previewed);
            // Two PDFs holding "Lieferschein" are expected, and both must hold the watermark and
            // "Anlage" once white space is removed.
            var printed = PrintedPdfs(start, "Lieferschein", 2);
            Assert.Equal(2, printed.Select(Squeezed).Count(text => text.Contains("ENTWURF") && text.Contains("Anlage")));
            foreach (string pdf in printed)
            {
                // the table's top line lies under the text above it
                var tops = System.Text.RegularExpressions.Regex.Matches(PdfText(pdf, "-bbox -f 1 -l 1"), "yMin=\"([0-9.]+)\"[^>]*>[^<]*(Lieferschein|Kisten)[^<]*<")
                    .Cast<System.Text.RegularExpressions.Match>().Select(m => double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)).ToList();
                // The tops are the yMin values of the page-one words Lieferschein and Kisten from
                // pdftotext -bbox, and grid is the first row with a long dark line. Both words
                // must lie above it, with smaller y from the top.
                int grid = FirstLongLine(pdf);
                Assert.Equal(2, tops.Count);
                Assert.All(tops, top => Assert.True(top < grid, top + " under the table's top " + grid));
            }

            e.OnDialog(d =>
            {
                // The about box (1999) shows the version in its info label.
                Assert.Contains("TXManaged  1.0.0.0", Editor.Named<Label>(d, "_lblInfo").Text);
                Editor.Named<Button>(d, "_btnOK").PerformClick();
            });
            e.Click(1999); // the help button: about box

            e.Click(5007); // exit
            // Exit (5007) is done once the form is disposed or hidden; Pump waits up to 10 s for
            // either.
            e.Pump(() => e.Form.IsDisposed || !e.Form.Visible);
            Assert.False(e.Form.Visible);
        }
    }

    /// <summary>The PDFs that CUPS' PDF printer wrote since the start and whose text holds the word.</summary>
    private static string[] PrintedPdfs(DateTime since, string word, int count)
    {
        // Polls the PDF folder in the user's home up to 60 times every 500 ms (30 s), until count
        // files written since the start hold the word. It returns whatever the last poll found,
        // which can be fewer files.
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        string[] pdfs = new string[0];
        for (int i = 0; i < 60 && pdfs.Length < count; i++, System.Threading.Thread.Sleep(500))
        {
            if (!Directory.Exists(folder)) continue;
            pdfs = Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= since && Squeezed(f).Contains(word)).ToArray();
        }
        return pdfs;
    }

    /// <summary>The text of a PDF without white space: the letters of the turned watermark stand on lines of their own.</summary>
    private static string Squeezed(string pdf) { return new string(PdfText(pdf).Where(c => !char.IsWhiteSpace(c)).ToArray()); }

    /// <summary>What pdftotext reads from a PDF, by default in the order it was drawn.</summary>
    internal static string PdfText(string pdf, string options = "-raw")
    {
        // The trailing "-" makes pdftotext write to standard output, which Output returns; the
        // default -raw keeps the text in the order it was drawn.
        return StartedProgram.Output("pdftotext", options + " \"" + pdf + "\" -");
    }

    /// <summary>The first row (in points from the top) of a PDF's first page with a dark line at least 300 points long.</summary>
    private static int FirstLongLine(string pdf)
    {
        // Renders the first page at 72 dpi, so one pixel is one point, as a greyscale PGM;
        // -singlefile makes pdftoppm name it image.pgm, without a page suffix.
        string image = Path.Combine(Path.GetTempPath(), "txm-page-" + Guid.NewGuid().ToString("N"));
        StartedProgram.Output("pdftoppm", "-r 72 -gray -singlefile \"" + pdf + "\" \"" + image + "\"");
        byte[] pgm = File.ReadAllBytes(image + ".pgm");
        File.Delete(image + ".pgm");
        // the header: P5, width, height, 255, each followed by white space
        var header = new string(pgm.Take(50).Select(b => (char)b).ToArray()).Split(new[] { ' ', '\n' }, 5);
        // Each pixel is one byte, so the pixels are the file's last width × height bytes. For a
        // 595 × 842 page, that is 500990 bytes, and everything before them is the header.
        int width = int.Parse(header[1]), height = int.Parse(header[2]), data = pgm.Length - width * height;
        for (int y = 0; y < height; y++)
        {
            int run = 0;
            for (int x = 0; x < width; x++)
                if ((run = pgm[data + y * width + x] < 200 ? run + 1 : 0) >= 300) return y;
        }
        return height;
    }

    [Fact]
    public void HomeJobs_FormatsListsParagraphsStylesAndEditing()
    {
        using (var e = new Editor(WriteLetter()))
        {
            var tc = e.Text;
            // typed into a new paragraph after the last one: the text takes the letter's Arial 12
            e.ClickText();
            e.Press("ctrl+End", "Return");
            e.TypeText("Kiwi");
            Assert.EndsWith("Kisten.\r\n\r\nKiwi", e.Plain);
            Assert.Contains(@"{\f0\fs24 Kiwi}", e.Rtf);

            tc.Select(0, 4); // "Sehr"
            // The bold, italic and underline items are members of group 1052, addressed by suffix,
            // and all three show up in front of "Sehr".
            e.Click(1052, "_Bold");
            e.Click(1052, "_Italic");
            e.Click(1052, "_Underline");
            Assert.Contains(@"\b\i\ul Sehr}", e.Rtf);
            // The family and size combos change the selection: "DejaVu Serif" enters the font
            // table, and 18 pt becomes \fs36 in half points.
            var family = (ToolStripComboBox)e.Find("cmd1052_Family");
            family.SelectedItem = family.Items.Cast<string>().First(f => f == "DejaVu Serif");
            ((ToolStripComboBox)e.Find("cmd1052_Size")).SelectedItem = "18";
            Assert.Contains(@"\f0\fs36\b\i\ul Sehr}", e.Rtf);
            Assert.Contains(@"{\f0\fnil DejaVu Serif;}", e.Rtf);
            tc.Select(5, 8); // "geehrte "
            // The colour dialog's swatches are not buttons, so the red one is found by its type
            // name and InternalColor and clicked through Control's protected OnClick; OK then
            // confirms.
            e.OnDialog(d =>
            {
                // the colour dialog: red among its base colours
                var red = Editor.Controls(d).First(c => c.GetType().Name == "SmallColorControl" && ((Color)c.GetType().GetProperty("InternalColor").GetValue(c)).ToArgb() == Color.Red.ToArgb());
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(red, new object[] { EventArgs.Empty });
                Editor.Controls(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            e.Click(1052, "_ForegroundColor");
            Assert.Contains(@"\red255\green0\blue0", e.Rtf);

            // cut, then paste special as plain text: the colour is gone
            e.Click(1004);
            // Cut (1004) has removed "geehrte " with its colour.
            Assert.StartsWith("Sehr Damen", e.Plain);
            // Paste special (1006) offers RTF among its formats; choosing plain text pastes the
            // words back without the red colour.
            e.OnDialog(d =>
            {
                var formats = Editor.Named<ListBox>(d, "_lbPasteAs");
                Assert.Contains(ClipboardFormat.RichTextFormat, formats.Items.Cast<ClipboardFormat>());
                formats.SelectedItem = ClipboardFormat.PlainText;
                Editor.Named<Button>(d, "_btnOK").PerformClick();
            });
            e.Click(1006);
            Assert.StartsWith("Sehr geehrte Damen", e.Plain);
            Assert.DoesNotContain(@"\red255\green0\blue0", e.Rtf);

            // RTF measures in twips: \qc is centred, \li720 is a 720-twip indent, and
            // \sl360\slmult1 is 1.5 × 240 twips line spacing.
            tc.Select(0, 0);
            e.Click(1032); // centered
            e.Click(1038); // line spacing 1.5
            e.Click(1021); // indent
            Assert.Contains(@"\qc\li720\sl360\slmult1", e.Rtf);

            // the paragraph format dialog
            e.OnDialog(d =>
            {
                // The paragraph dialog edits a settings object in a PropertyGrid, so SpaceBefore
                // is set by reflection; 240 twips appear as \sb240.
                var settings = Editor.Named<PropertyGrid>(d, "Grid").SelectedObject;
                settings.GetType().GetProperty("SpaceBefore").SetValue(settings, 240);
                Editor.Named<Button>(d, "OK").PerformClick();
            });
            e.Click(1051);
            Assert.Contains(@"\sb240", e.Rtf);
            e.Click(1054); // right to left
            Assert.Contains(@"\rtlpar", e.Rtf);
            e.Click(1053);

            // The caret goes into the second paragraph; bullets give \pnlvlblt, and numbering item
            // "_2" gives letters, \pnlcltr.
            tc.Select(tc.Text.IndexOf("wir"), 0);
            e.Click(1009); // bullets
            Assert.Contains(@"\pnlvlblt", e.Rtf);
            e.Click(1010, "_2"); // numbering a, b, c
            Assert.Contains(@"\pnlcltr", e.Rtf);
            Assert.Equal(NumberFormat.Letters, tc.InputFormat.NumberedListFormat);

            // The style gallery's item suffix is the style's index in StyleNames.
            e.Click(1024, "_" + Array.IndexOf(tc.InputFormat.StyleNames, "heading 1"));
            Assert.Equal("heading 1", tc.InputFormat.StyleName);

            e.Click(1057); // select all
            // Select all covers the whole text, counted with one character per line break.
            Assert.Equal(tc.Text.Replace("\r\n", "\n").Length, tc.Selection.Length);
            e.Click(1005); // copy
            tc.Select(tc.Selection.Length, 0);
            e.Click(1003); // paste
            // Occurrences are counted as the number of split parts minus one: copy and paste at
            // the end give two, undo gives one, redo two again.
            Assert.Equal(2, e.Plain.Split(new[] { "Kisten" }, StringSplitOptions.None).Length - 1);
            e.Click(5010); // undo
            Assert.Equal(1, e.Plain.Split(new[] { "Kisten" }, StringSplitOptions.None).Length - 1);
            e.Click(5011); // redo
            Assert.Equal(2, e.Plain.Split(new[] { "Kisten" }, StringSplitOptions.None).Length - 1);

            // find: the first and the second hit, then a word that is not there
            tc.Select(0, 0);
            // Stays -1 unless the find handler ran.
            int found = -1;
            // The find dialog's first FindNext selects the first hit and the second the next;
            // "Paletten" is not found, and the message that opens is caught by the handler queued
            // below.
            e.OnDialog(d =>
            {
                Editor.Named<TextBox>(d, "FindText").Text = "Kisten";
                Editor.Named<Button>(d, "FindNext").PerformClick();
                found = tc.Selection.Start;
                Editor.Named<Button>(d, "FindNext").PerformClick();
                Editor.Named<TextBox>(d, "FindText").Text = "Paletten";
                Editor.Named<Button>(d, "FindNext").PerformClick();
                d.Close();
            });
            e.OnMessage();
            e.Click(1028);
            // The message box comes while the find dialog is answered, so the test waits for it.
            e.Pump(() => e.Messages.Count == 1);
            Assert.Equal(e.Plain.Replace("\r\n", "\n").IndexOf("Kisten"), found);
            Assert.Equal(e.Plain.Replace("\r\n", "\n").LastIndexOf("Kisten"), tc.Selection.Start);
            Assert.Contains("\"Paletten\" wurde nicht gefunden", e.Messages.Single());
            e.Messages.Clear();

            // go to line 2
            e.OnDialog(d =>
            {
                // Go to (1030): the second entry of What with target 2 puts the caret at the start
                // of the second paragraph.
                Editor.Named<ComboBox>(d, "What").SelectedIndex = 1;
                Editor.Named<ComboBox>(d, "Target").Text = "2";
                Editor.Named<Button>(d, "Go").PerformClick();
                d.Close();
            });
            e.Click(1030);
            e.Pump(() => tc.Selection.Start > 0);
            Assert.Equal(e.Plain.Replace("\r\n", "\n").IndexOf("wir"), tc.Selection.Start);

            // replace all, and an empty search text is refused
            e.OnDialog(d => { Editor.Named<TextBox>(d, "FindText").Text = "Kisten"; Editor.Named<TextBox>(d, "ReplaceText").Text = "Paletten"; Editor.Named<Button>(d, "ReplaceAll").PerformClick(); });
            // The replace dialog stays open between handlers, so it is answered three times:
            // replace all, then an empty search text, then closing. The two messages come between
            // them: the count ("2 Ersetzung") and the refusal ("Suchtext").
            e.OnMessage();
            e.OnDialog(d => { Editor.Named<TextBox>(d, "FindText").Text = ""; Editor.Named<Button>(d, "FindNext").PerformClick(); });
            e.OnMessage();
            e.OnDialog(d => d.Close());
            tc.Select(0, 0);
            e.Click(1029);
            e.Pump(() => e.Messages.Count == 2);
            Assert.Contains("2 Ersetzung", e.Messages[0]);
            Assert.Contains("Suchtext", e.Messages[1]);
            Assert.DoesNotContain("Kisten", e.Plain);

            // Control characters (1023) turn the TextControl's ControlChars on.
            e.Click(1023); // control characters
            Assert.True(tc.ControlChars);
        }
    }

    [Fact]
    public void InsertJobs_BreaksTablesLinksBookmarksHeadersFramesSymbolsPicturesFilesAndContents()
    {
        using (var e = new Editor(WriteLetter()))
        {
            var tc = e.Text;
            // A page break before "wir" gives \page and two pages.
            tc.Select(tc.Text.Replace("\r\n", "\n").IndexOf("wir"), 0);
            e.Click(2021); // page break
            Assert.Contains(@"\page", e.Rtf);
            Assert.Equal(2, tc.Pages);

            // The inserted table has three rows; the caret then goes to the end of the text.
            e.Click(2022); // table
            Assert.Equal(3, tc.Tables.GetItem().Rows.Count);
            Assert.Contains(@"\cell", e.Rtf);
            tc.Select(tc.Text.Replace("\r\n", "\n").Length, 0);

            // A bookmark named "Lieferung" is inserted; a second one with an empty name is refused
            // with a message, so one document target remains.
            e.OnDialog(d => { Editor.Named<TextBox>(d, "_txtValue").Text = "Lieferung"; Editor.Named<Button>(d, "_btnOK").PerformClick(); });
            e.Click(2028); // bookmark
            Assert.Contains(@"{\*\bkmkstart Lieferung}", e.Rtf);
            e.OnDialog(d => { Editor.Named<TextBox>(d, "_txtValue").Text = ""; Editor.Named<Button>(d, "_btnOK").PerformClick(); });
            e.OnMessage();
            e.Click(2028); // an empty name is refused
            Assert.Single(tc.DocumentTargets.Cast<DocumentTarget>());

            // The hyperlink dialog writes a HYPERLINK field with the typed target; the address is
            // the loopback one.
            e.OnDialog(d => { Editor.Named<TextBox>(d, "LinkText").Text = "Katalog"; Editor.Named<ComboBox>(d, "LinkTarget").Text = "http://127.0.0.1/katalog"; Editor.Named<Button>(d, "OK").PerformClick(); });
            e.Click(2025); // hyperlink
            Assert.Contains(@"HYPERLINK ""http://127.0.0.1/katalog""", e.Rtf);

            // A text frame, then the euro sign from the symbol gallery; Click opens the gallery
            // menus until the item appears.
            e.Click(2038); // text frame
            Assert.Equal(1, tc.TextFrames.Count);
            e.Click(11072); // euro, from the symbol gallery
            Assert.Contains("€", tc.Text);
            // The symbols dialog names its buttons by code point; U00A7 inserts the paragraph sign
            // right after the euro sign.
            e.OnDialog(d => Editor.Named<Button>(d, "U00A7").PerformClick());
            e.Click(2078); // more symbols: the paragraph sign
            Assert.Contains("€§", tc.Text);

            // a picture and a text file, each chosen in the open dialog
            string png = e.Path2("logo.png");
            // A 40 × 20 bitmap is chosen in the open dialog (2023) and inserted as one image.
            using (var bmp = new Bitmap(40, 20)) bmp.Save(png);
            e.OnDialog(d => Editor.ChooseFile(d, png));
            e.Click(2023);
            Assert.Equal(1, tc.Images.Count);
            Assert.Contains(@"{\pict", e.Rtf);
            File.WriteAllText(e.Path2("anhang.txt"), "Anlage: Lieferschein");
            e.OnDialog(d => Editor.ChooseFile(d, e.Path2("anhang.txt")));
            // Inserting a file (2040) adds the text file's content to the text.
            e.Click(2040);
            Assert.Contains("Anlage: Lieferschein", e.Plain);

            // While the header is edited, TextParts.GetItem is the HeaderFooter; typing and the
            // page number field (2057, with NUMPAGES) go into it. Deactivate returns to the main
            // text before the next command.
            e.Click(2032); // edit header
            Assert.IsType<HeaderFooter>(tc.TextParts.GetItem());
            tc.Selection.Text = "Firma";
            e.Click(2057); // page number "Seite x von y"
            Assert.Contains(@"{\header ", e.Rtf);
            Assert.Contains("NUMPAGES", e.Rtf);
            ((HeaderFooter)tc.TextParts.GetItem()).Deactivate();
            e.Click(2059); // remove page numbers
            Assert.DoesNotContain("NUMPAGES", e.Rtf);
            // The footer is made and then removed (2036); the header stays.
            e.Click(2035); // edit footer
            tc.Selection.Text = "Fußzeile";
            ((HeaderFooter)tc.TextParts.GetItem()).Deactivate();
            Assert.Contains(@"{\footer ", e.Rtf);
            e.Click(2036); // remove footer
            Assert.DoesNotContain(@"{\footer ", e.Rtf);
            Assert.Contains(@"{\header ", e.Rtf);

            // The first paragraph becomes "heading 1" so that the table of contents (2079) lists
            // it with page 1; its entries are HYPERLINK \l fields.
            tc.Select(0, 0);
            tc.InputFormat.StyleName = "heading 1";
            e.Click(2079); // table of contents
            Assert.Contains(@"HYPERLINK \\l", e.Rtf);
            Assert.True(e.Plain.StartsWith("«i7.4.0»Inhaltsverzeichnis\r\nSehr geehrte Damen und Herren,\t1"), e.Plain);
        }
    }

    [Fact]
    public void PageLayoutAndViewJobs()
    {
        using (var e = new Editor(WriteLetter()))
        {
            var tc = e.Text;
            // Landscape and two columns both go into the section's format: \lndscpsxn\cols2.
            e.Click(3023); // landscape
            Assert.True(tc.Selection.SectionFormat.Landscape);
            e.Click(3026); // two columns
            Assert.Contains(@"\lndscpsxn\cols2", e.Rtf);
            // A section break (11033) at position 10 gives two sections; a column break (11031)
            // writes \column.
            tc.Select(10, 0);
            e.Click(11033); // section break, next page
            Assert.Equal(2, tc.Sections.Count);
            Assert.Contains(@"\sect", e.Rtf);
            e.Click(11031); // column break
            Assert.Contains(@"\column", e.Rtf);

            // The margins dialog edits a PropertyGrid object; MarginLeft of 1440 twips appears as
            // \marglsxn1440.
            e.OnDialog(d =>
            {
                var settings = Editor.Named<PropertyGrid>(d, "Grid").SelectedObject;
                settings.GetType().GetProperty("MarginLeft").SetValue(settings, 1440.0);
                Editor.Named<Button>(d, "OK").PerformClick();
            });
            e.Click(3020); // margins
            Assert.Contains(@"\marglsxn1440", e.Rtf);

            // Draft (4021) and print layout (4020) switch ViewMode; zoom 150 % follows in draft
            // view.
            e.Click(4021); // draft
            Assert.Equal(ViewMode.DraftView, tc.ViewMode);
            e.Click(4020); // print layout
            Assert.Equal(ViewMode.NormalView, tc.ViewMode);
            e.Click(4021);
            e.Click(4027); // zoom 150 %
            Assert.Equal(150, tc.ZoomFactor);
            e.Click(4030); // horizontal ruler off
            e.Click(4032); // status bar off
            // The ruler and status bar are private fields of the form, read through Editor.Field.
            Assert.False(((Control)e.Field("_rulerBarHor")).Visible);
            Assert.False(((Control)e.Field("_statusBar")).Visible);
        }
    }

    [Fact]
    public void ContextualTabJobs_TableLayoutObjectsAndShapes()
    {
        // With no file, the editor starts with an empty text.
        using (var e = new Editor())
        {
            var tc = e.Text;
            e.ClickText();
            e.TypeText("Hallo Welt");
            Assert.Equal("Hallo Welt", e.Plain);
            e.Press("Return");
            // Clicking the Insert tab with the mouse must leave the keyboard on the text, so the
            // table goes in after "Hallo Welt".
            e.ClickTab(2000); // the insert tab: typing still goes into the text
            e.Click(2022);
            // Once the caret is in the table, the table tools tab becomes available.
            Assert.Equal(RibbonLib.Interop.ContextAvailability.Available, ((RibbonLib.Controls.RibbonTabGroup)e.Field("_tabGroupTableTools")).ContextAvailable);
            var table = tc.Tables.GetItem();
            // Backspace at the start of the first cell keeps the paragraph before it apart from
            // the table.
            e.Press("BackSpace"); // at the start of the first cell: the paragraph before stays apart from the table
            Assert.StartsWith("Hallo Welt\r\n", e.Plain);
            // typed into the table: the tab key goes to the next cell; the view draws a line before each cell and after the last
            e.TypeText("A1");
            e.Press("Tab");
            e.TypeText("B12");
            // Return, Delete at a cell's end and Backspace at an empty cell's start leave the cells; Backspace in the text deletes
            e.Press("Return", "Delete", "BackSpace", "Tab", "BackSpace");
            // After those keys the table is still 3 × 3 = 9 cells; Backspace in the text has cut
            // "B12" to "B1".
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(9, table.Cells.Count);
            Assert.Equal(new[] { "A1", "B1", "" }, table.Cells.Cast<TableCell>().Take(3).Select(c => c.Text));
            // The one-pixel-wide labels are the lines the view draws: for 3 rows × 3 cells, one
            // before each cell and one after the last in each row, 3 × (3 + 1) = 12.
            Assert.Equal(12, Editor.Controls(tc).OfType<Label>().Count(l => l.Width == 1));
            // A row below and a column to the right make the table 4 × 4.
            e.Click(6023); // row below
            e.Click(6025); // column right
            Assert.Equal(4, table.Rows.Count);
            Assert.Equal(4, table.Columns.Count);
            tc.Select(table.Cells.GetItem(1, 1).Start - 1, 0);
            e.Click(6036); // middle center
            Assert.Equal(VerticalAlignment.Center, table.Cells.GetItem(1, 1).CellFormat.VerticalAlignment);
            // Merging two cells of row 1 gives 15 cells, splitting gives 16 again, and deleting
            // the row leaves 3 rows.
            tc.Select(table.Cells.GetItem(1, 1).Start - 1, table.Cells.GetItem(1, 2).Start - table.Cells.GetItem(1, 1).Start);
            e.Click(6026); // merge
            Assert.Equal(15, table.Cells.Count);
            e.Click(6027); // split
            Assert.Equal(16, table.Cells.Count);
            e.Click(6020); // delete rows
            Assert.Equal(3, table.Rows.Count);
            // Grid lines are turned off and then on again.
            e.Click(6011); // grid lines
            Assert.False(tc.Tables.GridLines);
            e.Click(6011);

            tc.Select(tc.Text.Replace("\r\n", "\n").Length, 0);
            // A gallery shape's command id is 11100 plus its ShapeType value, so the rectangle's
            // id follows from the enum.
            e.Click(11100 + (uint)TXTextControl.Drawing.ShapeType.Rectangle); // a shape from the gallery
            var drawing = tc.Drawings.GetActivatedItem();
            Assert.NotNull(drawing);
            Assert.Equal(RibbonLib.Interop.ContextAvailability.Available, ((RibbonLib.Controls.RibbonTabGroup)e.Field("_tabGroupShapeTools")).ContextAvailable);
            // Fill colour and a 1 pt outline; the outline width reads 20, one point being 20
            // twips.
            e.Click(10100 + 16); // fill colour
            e.Click(10014); // outline 1 pt
            var shape = ((TXTextControl.Drawing.TXDrawingControl)drawing.Drawing).Shapes.Cast<TXTextControl.Drawing.Shape>().Single();
            Assert.Equal(Color.FromArgb(unchecked((int)4294901760u)).ToArgb(), shape.ShapeFill.Color.ToArgb());
            Assert.Equal(20, shape.ShapeOutline.Width);
            e.Click(10315); // a shape style: white outline, blue fill
            Assert.Equal(Color.White.ToArgb(), shape.ShapeOutline.Color.ToArgb());
            Assert.Equal(unchecked((int)4283400637u), shape.ShapeFill.Color.ToArgb());
            Assert.Contains("txDrawing", e.Rtf);

            // An image placeholder is inserted and selected through TextControl's private
            // SelectFrame, which makes the object tools tab available.
            e.Click(2061); // image placeholder, then the object tools
            var image = tc.Images.Cast<TXTextControl.Image>().Single();
            typeof(TextControl).GetMethod("SelectFrame", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tc, new object[] { image });
            e.Pump();
            Assert.Equal(RibbonLib.Interop.ContextAvailability.Available, ((RibbonLib.Controls.RibbonTabGroup)e.Field("_tabGroupObjectTools")).ContextAvailable);
            e.Click(9016); // wrap square
            // The FixedOnPage and MoveWithText bits are masked off so that only the wrapping mode
            // is compared.
            Assert.Equal(FrameInsertionMode.DisplaceText, image.InsertionMode & ~(FrameInsertionMode.FixedOnPage | FrameInsertionMode.MoveWithText));
            e.Click(9012); // align right
            Assert.Equal(TXTextControl.HorizontalAlignment.Right, image.Alignment);
            // arrange: the picture in front of the text, behind the drawing, then before it
            e.Click(9008);
            // z reads the \shpz value that the RTF writes before a frame's txKind property, for
            // the given kind, so the arrange commands can be checked by their order.
            Func<string, int> z = kind => int.Parse(System.Text.RegularExpressions.Regex.Match(e.Rtf, @"\\shpz(\d+)\{\\sp\{\\sn txKind\}\{\\sv " + kind + @"\}").Groups[1].Value);
            e.Click(9003);
            Assert.True(z("Image") < z("DrawingFrame"));
            e.Click(9006);
            Assert.True(z("Image") > z("DrawingFrame"));
            // A non-numeric object id (9022) is refused with a message naming "Integerwert".
            e.OnDialog(d => { Editor.Named<TextBox>(d, "_txtValue").Text = "sieben"; Editor.Named<Button>(d, "_btnOK").PerformClick(); });
            e.OnMessage();
            e.Click(9022); // an object id that is no number is refused
            Assert.Contains("Integerwert", e.Messages.Single());
        }
    }

    [Fact]
    public void ExtrasJobs_SumsAttributesAndSpellCheck()
    {
        using (var e = new Editor(WriteLetter()))
        {
            var tc = e.Text;
            tc.Select(0, 0);
            // The two commands insert sum fields at the caret, which plain text shows between « »
            // markers.
            e.Click(21151);
            e.Click(21153);
            Assert.StartsWith("«sum_total»\r\n\r\n«/sum_total»«sum_pagetotal»\r\n\r\n«/sum_pagetotal»", e.Plain);

            int asked = 0;
            // Command 21101 must raise the form's EvtSelectAttributeDialog exactly once.
            e.Form.EvtSelectAttributeDialog += () => asked++;
            e.Click(21101);
            Assert.Equal(1, asked);

            // The whole text becomes a sentence with one misspelled word; spell checking is turned
            // on (21202) before the dialog (21201).
            tc.Select(0, tc.Text.Length);
            tc.Selection.Text = "Die Lieferrung kommt morgen.";
            e.Click(21202); // enable spell checking
            Assert.True(tc.IsSpellCheckingEnabled);
            // The spelling dialog shows the word and offers the correction; Change replaces it in
            // the text.
            e.OnDialog(d =>
            {
                Assert.Equal("Lieferrung", Editor.Named<TextBox>(d, "Word").Text);
                Assert.Contains("Lieferung", Editor.Named<ListBox>(d, "Suggestions").Items.Cast<string>());
                Editor.Named<TextBox>(d, "ChangeTo").Text = "Lieferung";
                Editor.Named<Button>(d, "Change").PerformClick();
                d.Close();
            });
            e.Click(21201);
            Assert.Equal("Die Lieferung kommt morgen.", e.Plain);
        }
    }

    [Fact]
    public void DropAndHyperlinkJobs()
    {
        string rtf = WriteLetter();
        using (var e = new Editor())
        {
            // a drop on unsaved text whose saving is cancelled leaves the text
            e.Text.Selection.Text = "Entwurf";
            // Dropping onto unsaved text first asks to save; Yes opens a save dialog, which is
            // cancelled, so the drop is dropped and the text stays.
            e.OnMessage(DialogResult.Yes);
            e.OnDialog(d => d.DialogResult = DialogResult.Cancel);
            Drop(e.Text, rtf);
            Assert.Equal("Entwurf", e.Plain);
        }
        using (var e = new Editor())
        {
            var tc = e.Text;
            // Dropping an RTF file loads it; dropping a picture inserts one image.
            Drop(tc, rtf);
            Assert.Contains("zwei Kisten", e.Plain);

            string png = Path.Combine(Path.GetDirectoryName(rtf), "logo.png");
            using (var bmp = new Bitmap(20, 10)) bmp.Save(png);
            Drop(tc, png);
            Assert.Equal(1, tc.Images.Count);

            // a link to a document that does not exist is reported
            tc.Select(0, 4);
            // The link points by file URI to a file that does not exist; clicking it gives a
            // message naming it missing.
            tc.HypertextLinks.Add(new HypertextLink("Sehr", new Uri(Path.Combine(Path.GetDirectoryName(rtf), "fehlt.rtf")).AbsoluteUri));
            e.OnMessage();
            ClickLink(tc);
            e.Pump(() => e.Messages.Count > 0);
            Assert.Contains("existiert nicht", e.Messages.Single());
        }

        // a link to a document that exists: the program starts again with it
        string folder = Path.GetDirectoryName(rtf);
        // Both files carry the same small style sheet with heading 1 and TocTitle.
        const string Styles = @"{\stylesheet{\s0 [Normal];}{\s1 heading 1;}{\s4 TocTitle;}}";
        File.WriteAllText(Path.Combine(folder, "ziel.rtf"), @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}" + Styles + @"\f0 Lieferbedingungen\par}");
        string source = Path.Combine(folder, "quelle.rtf");
        // The source file holds a HYPERLINK field to ziel.rtf; clicking it in the separately
        // started program must start the program again with that file.
        File.WriteAllText(source, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}" + Styles + @"\f0 Siehe {\field{\*\fldinst HYPERLINK """ + new Uri(Path.Combine(folder, "ziel.rtf")).AbsoluteUri + @"""}{\fldrslt Bedingungen}}\par}");
        using (var program = new StartedProgram(source))
        {
            program.Do(ClickLink);
            Assert.True(StartedProgram.StartedAgainWith(Path.Combine(folder, "ziel.rtf"), "ziel.rtf - TXManaged"));
        }
    }

    /// <summary>
    /// The overload for StartedProgram.Do: it takes the TextControl from the form by reflection.
    /// </summary>
    private static void ClickLink(Form form) { ClickLink(Editor.TextOf(form)); }

    /// <summary>Clicks the first hyperlink of the text.</summary>
    private static void ClickLink(TextControl tc)
    {
        // Reads the private delegate behind HypertextLinkClicked and invokes it with event args
        // made through their non-public constructor for the first link. The delegate is null when
        // nothing is subscribed, and the call then throws.
        var clicked = typeof(TextControl).GetField("HypertextLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tc) as HypertextLinkEventHandler;
        clicked(tc, (HypertextLinkEventArgs)Activator.CreateInstance(typeof(HypertextLinkEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { tc.HypertextLinks.Cast<HypertextLink>().First() }, null));
    }

    private static void Drop(TextControl tc, string file)
    {
        // The drag is simulated by calling Control's protected OnDragEnter, OnDragOver and
        // OnDragDrop with one DataObject holding the file; after DragOver the editor must have
        // accepted Copy.
        var data = new DataObject(DataFormats.FileDrop, new[] { file });
        var args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        var raise = typeof(Control).GetMethod("OnDragEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        raise.Invoke(tc, new object[] { args });
        typeof(Control).GetMethod("OnDragOver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tc, new object[] { args });
        Assert.Equal(DragDropEffects.Copy, args.Effect);
        typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tc, new object[] { args });
    }
}
