/*
 * Tests the SolroFen_TXManaged facade and its related front-end classes with xunit. Rich-text
 * conversion, concatenation, hyperlink reading and replacement, and export each run once with
 * service mode on and once with it off. Template filling runs through FrontEnd with the invoice
 * data under a German culture. The editor dialog is driven by a timer-based Script, and the
 * embeddable edit control's events are counted. The template and editor tests change the thread
 * culture, so each saves it first and restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TXManaged;
using Xunit;

/// <summary>013's jobs through the facade SolroFen_TXManaged, as the front end (the example host) calls it.</summary>
public class FacadeTests
{
    private const string Chapters = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24 Kapitel $$ Anfang\par Abschnitt $$.$ Ziel\par Abschnitt $$.$ Weg\par Kapitel $$ Ende\par}";
    private const string Links = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24 {\b Fett} und {\field{\*\fldinst HYPERLINK ""http://example.org/a""}{\fldrslt Seite A}} und {\field{\*\fldinst HYPERLINK ""http://example.org/b""}{\fldrslt Seite B}}\par}";

    /// <summary>
    /// Always converts in service mode and turns each CRLF into "|", so every paragraph end shows
    /// up as a "|" and multi-line results compare as one string.
    /// </summary>
    private static string Lines(SolroFen_TXManaged tx, string rtf) { return tx.RtfToAnsi(rtf, true).Replace("\r\n", "|"); }

    /// <summary>Job 1 in service mode (ServerTextControl), job 3 through the hidden form with a TextControl.</summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RtfUtilities(bool serviceMode)
    {
        var tx = new SolroFen_TXManaged();
        // The result holds the four Chapters paragraphs followed by the Links paragraph, as the
        // next assertion spells out.
        string both = tx.RtfConcat(Chapters, Links, serviceMode);
        Assert.Equal("Kapitel $$ Anfang\r\nAbschnitt $$.$ Ziel\r\nAbschnitt $$.$ Weg\r\nKapitel $$ Ende\r\nFett und Seite A und Seite B\r\n", tx.RtfToAnsi(both, serviceMode));
        // A start of 11 skips "Kapitel $$ ". A length of 16 covers "Anfang" (6), one paragraph
        // mark and "Abschnitt" (9), so the paragraph mark counts as a single character here.
        Assert.Equal("Anfang|Abschnitt", Lines(tx, tx.RtfMid(both, 11, 16, serviceMode)));
        Assert.Equal("Kapitel 1 Anfang|Abschnitt 1.1 Ziel|Abschnitt 1.2 Weg|Kapitel 2 Ende|", Lines(tx, tx.RtfReplaceNumbering(Chapters, serviceMode)));

        string html = tx.RtfToHtml(Links, serviceMode);
        Assert.Contains("<a href=\"http://example.org/b\">", html);
        // Converting the HTML back to RTF must keep the plain text and both hyperlink fields.
        string back = tx.HtmlToRtf(html, serviceMode);
        Assert.Equal("Fett und Seite A und Seite B", Lines(tx, back));
        Assert.Equal(2, tx.GetManagedRtfHyperLinks(back, serviceMode).Count);

        var links = tx.GetManagedRtfHyperLinks(Links, serviceMode);
        Assert.Equal(new[] { "Seite A", "Seite B" }, links.Select(l => l.sText));
        Assert.Equal(new[] { 10, 22 }, links.Select(l => l.nStartPosition));
        // Sets every replacement equal to the current text and target, so only the entry changed
        // below differs from the source.
        links = links.Select(l => { l.sReplacedText = l.sText; l.sReplacedTargetLink = l.sTargetLink; return l; }).ToList();
        // The element is copied out, changed and written back into the list by index.
        var changed = links[1];
        changed.sReplacedText = "Seite C";
        changed.sReplacedTargetLink = "http://example.org/c";
        links[1] = changed;
        var replaced = tx.GetManagedRtfHyperLinks(tx.ReplaceRtfHyperLinks(Links, links, serviceMode), serviceMode);
        Assert.Equal(new[] { "Seite A|http://example.org/a", "Seite C|http://example.org/c" }, replaced.Select(l => l.sText + "|" + l.sTargetLink));
        links.RemoveAt(1);
        Assert.Same(Links, tx.ReplaceRtfHyperLinks(Links, links, serviceMode)); // nothing to change: the text comes back as it was

        // A fresh folder under the temp path, named from the first 8 hex digits of a GUID, keeps
        // parallel or repeated runs apart. It is deleted recursively at the end.
        string folder = Path.Combine(Path.GetTempPath(), "txf-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(folder);
        // Every TXFormat value must export successfully. Each file is named after its enum member,
        // for example "x.ePdf", which the reads below rely on.
        foreach (TXFormat format in Enum.GetValues(typeof(TXFormat)))
            Assert.True(tx.TXExport(both, format, Path.Combine(folder, "x." + format), serviceMode), format.ToString());
        Assert.Equal(tx.RtfToAnsi(both, serviceMode), File.ReadAllText(Path.Combine(folder, "x.eTxt")));
        // The checks look at file signatures: a PDF header, "PK" for the zip container of docx,
        // and an RTF header for the eDoc export.
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "x.ePdf")));
        Assert.Contains("Fett und Seite A und Seite B", EditorTests.PdfText(Path.Combine(folder, "x.ePdf"))); // the words drawn where they were measured
        Assert.StartsWith("PK", File.ReadAllText(Path.Combine(folder, "x.eDocx")));
        Assert.StartsWith("{\\rtf1", File.ReadAllText(Path.Combine(folder, "x.eDoc")));
        Assert.Contains("Seite B</span></a>", File.ReadAllText(Path.Combine(folder, "x.eHtml")));
        Directory.Delete(folder, true);

        // a text that is no rtf is taken as plain text, an empty one gives no text
        Assert.Equal("Hallo {Welt}Fett und Seite A und Seite B|", Lines(tx, tx.RtfConcat("Hallo {Welt}", Links, serviceMode)));
        Assert.Equal("", tx.RtfToAnsi("", serviceMode));
    }

    /// <summary>
    /// A new FrontEnd is loaded on every call, so a case that changes its lists cannot affect the
    /// others.
    /// </summary>
    private static FrontEnd Invoice()
    {
        var frontEnd = new FrontEnd();
        frontEnd.ReadData(Path.Combine("data", "rechnung.txt"));
        return frontEnd;
    }

    /// <summary>Job 2: the template engine over a ServerTextControl, with the example's invoice and its data.</summary>
    [Fact]
    public void TemplateEngine()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // The German culture makes dates come out as 24.05.2024 and numbers as 1.000,25 with a
        // decimal comma.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var tx = new SolroFen_TXManaged();
            string rtf = Invoice().FillTemplate(File.ReadAllText(Path.Combine("data", "rechnung.rtf")));
            // Summe adds the prices alone, 12,50 + 1.000,25 = 1.012,75. It does not add quantity
            // times price, which would give 3.025,75.
            Assert.Equal("Rechnung 4711|Datum: 24.05.2024|Kunde: Erika Mustermann|Web: Kundenportal||2 x Kiste zu 12,50 EUR|3 x Sack zu 1.000,25 EUR|Summe: 1.012,75 EUR|Zahlung|Zahlbar bis 07.06.2024.|", Lines(tx, rtf));
            Assert.Matches(@"\\header[^}]*Muster Handel GmbH - Rechnung 4711", rtf);
            Assert.Contains("Betreff: Ihre Bestellung vom 20.05.2024", rtf);
            // The subject line is missing from the body lines at 86; it is found again in the text
            // frame returned by GetTextFrameAsRichtext.
            Assert.Contains("Betreff: Ihre Bestellung vom 20.05.2024", tx.RtfToAnsi(tx.GetTextFrameAsRichtext(rtf, 2, 0), true));
            Assert.Contains("{\\pict\\pngblip", rtf);
            Assert.Equal("http://example.org/kunde", tx.GetManagedRtfHyperLinks(rtf, true).Single().sTargetLink);

            // the table of contents of the filled document
            Assert.True(tx.Load(rtf, 2));
            // The table of contents lists both headings with page 1 and is put before the body, so
            // the assertion only checks the start.
            Assert.True(tx.CreateTableOfContents());
            Assert.StartsWith("«i7.4.0»Inhaltsverzeichnis|Rechnung 4711\t1|Zahlung\t1|Rechnung 4711|", Lines(tx, tx.GetRichText()));
            // Close ends the document opened with Load before the next case.
            tx.Close();

            // a plain text template; a placeholder without a value stays as it is
            Assert.Equal("Sehr geehrte Erika Mustermann,\r\nzu Rechnung 4711 vom 24.05.2024: «Rabatt»\r\n- Kiste\r\n- Sack",
                Invoice().FillTemplate("Sehr geehrte «Kunde»,\r\nzu Rechnung «Nummer» vom «Datum»: «Rabatt»\r\n«nl1»- «artikel»\r\n«/nl1»"));

            // a sum over a value that is no number is refused, naming the placeholder
            var wrong = Invoice();
            // Only the second row's price is replaced, so the sum fails on that row and names its
            // value.
            wrong.Lists["nl1"][1]["preis"] = "auf Anfrage";
            var error = Assert.ThrowsAny<Exception>(() => wrong.FillTemplate(File.ReadAllText(Path.Combine("data", "rechnung.rtf"))));
            Assert.Contains("Invalid attribute type or value to calculate a sum.", error.Message);
            Assert.Contains("Value: 'auf Anfrage'", error.Message);

            // the sums of two attributes of one block stay apart
            var two = new FrontEnd();
            two.Lists["nl1"] = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "nr", "1" }, { "preis", "10" } },
                new Dictionary<string, string> { { "nr", "2" }, { "preis", "20" } },
            };
            // In RTF, \'ab and \'bb are the Windows-1252 guillemets « and ». The sum_total block
            // sums nr and preis separately: 1+2 = 3 and 10+20 = 30.
            string sums = two.FillTemplate(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 \'abnl1\'bb\'abnr\'bb: \'abpreis\'bb\par
\'ab/nl1\'bb\par
\'absum_total\'bbSumme: \'abnr\'bb / \'abpreis\'bb\'ab/sum_total\'bb\par
}");
            Assert.EndsWith("|Summe: 3 / 30|", Lines(tx, sums));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    /// <summary>Job 4: the rtf editor as the front end opens it; the text comes back when it closes.</summary>
    [Fact]
    public void EditorDialog()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        var tx = new SolroFen_TXManaged();
        var asked = new List<string>();
        tx.EvtTranslateDialog += text => { asked.Add(text); return text == "«i7.4.0»Drucken" ? "Print" : text; };
        // The handler edits the font dictionary in place, and the changed name and bold flag come
        // back through GetRtfEditorOptions.
        tx.EvtSelectStandardFontDialog += font => { font["FontName"] = "DejaVu Sans"; font["Bold"] = "True"; };
        // Inserts a placeholder at the caret. The caret sits after the typed "Neu: ", which gives
        // "Neu: «Kunde»" before the letter.
        tx.EvtSelectAttributeDialog += () => tx.GetMainWnd().TxInsertTextOnCaret("«Kunde»");
        var options = new RTF_EDITOR_OPTIONS { stdfont = new Font("Arial", 11), sWatermark = "ENTWURF", sPageSize = "595 x 842" };
        var privileges = new Dictionary<PRIVILEGENAME, PRIVILEGE> { { PRIVILEGENAME.SAVE_RTF, PRIVILEGE.eAllowed }, { PRIVILEGENAME.PRINT_RTF, PRIVILEGE.eLocked } };
        string letter = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24 Sehr geehrte Damen und Herren,\par}";
        bool printEnabled = true;
        string printLabel = null;
        try
        {
            string content;
            using (var script = new Script())
            {
                script.Then(Editor, f =>
                {
                    // _btnPrint is a non-public instance field, so it is read by reflection.
                    printEnabled = ((RibbonLib.Controls.BaseRibbonControl)typeof(FormMain).GetField("_btnPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).Enabled;
                    printLabel = global::Editor.Find(f, "cmd5008").Text;
                    Type(f, "Neu: ");
                    global::Editor.Find(f, "cmd21101").PerformClick(); // attribute
                    global::Editor.Find(f, "cmd5006").PerformClick(); // options
                });
                script.Then(() => Open("OptionsDialog"), d => { global::Editor.Named<Button>(d, "_btnFont").PerformClick(); global::Editor.Named<Button>(d, "_btnOK").PerformClick(); });
                script.Then(Editor, f => f.Close());
                // ShowRtfDialog runs a modal loop on this thread. The Script timer keeps ticking
                // inside that loop and carries out the queued steps in order.
                content = tx.ShowRtfDialog(letter, "Brief", "de-DE", false, options, privileges, -1);
                Assert.False(script.TimedOut);
            }
            Assert.Equal("Neu: «Kunde»Sehr geehrte Damen und Herren,|", Lines(tx, content));
            // Opening the dialog with "de-DE" leaves that culture set on the thread after it
            // returns.
            Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);
            Assert.False(printEnabled);
            Assert.Equal("Print", printLabel);
            Assert.Contains("«i7.4.0»Tabellentools", asked);
            Assert.Equal("ENTWURF", tx.GetRtfEditorOptions().sWatermark);
            Assert.Equal(842, tx.GetRtfEditorOptions().pageSize.Height);
            Assert.Equal("DejaVu Sans", tx.GetRtfEditorOptions().stdfont.Name);
            Assert.True(tx.GetRtfEditorOptions().stdfont.Bold);

            // read only: typing changes nothing; the text is longer than the front end can keep, so the editor asks
            var messages = new List<string>();
            using (var script = new Script())
            {
                script.Then(Editor, f => { Type(f, "Neu: "); f.Close(); });
                script.Then(() => Open("MessageBoxForm"), m => { messages.Add(m.Text); m.DialogResult = DialogResult.Yes; });
                // The dialog is read only, so the typed text is dropped. The message box is
                // answered Yes and the original letter comes back.
                content = tx.ShowRtfDialog(letter, "Brief", "en-US", true, new Font("Arial", 11), 10);
                Assert.False(script.TimedOut);
            }
            Assert.Equal("Sehr geehrte Damen und Herren,|", Lines(tx, content));
            Assert.Equal(new[] { "«i7.4.188»Achtung" }, messages);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// Returns null until a visible frmMain exists, so a Script step waiting on it just waits for a
    /// later tick.
    /// </summary>
    private static Form Editor() { return Application.OpenForms.OfType<frmMain>().FirstOrDefault(f => f.Visible); }

    /// <summary>
    /// Matches the form by its simple type name and takes the first visible one.
    /// </summary>
    private static Form Open(string typeName) { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName); }

    /// <summary>Types at the start of the editor's view, as a user does.</summary>
    private static void Type(Form f, string text)
    {
        var view = global::Editor.Controls(f).OfType<RichTextBox>().First();
        // Putting the caret at the start makes the text go in before any existing content.
        view.Select(0, 0);
        view.SelectedText = text;
    }

    /// <summary>
    /// Runs steps while a modal window has the message loop: each step waits for its window and is then
    /// posted to it, so that a step may open another modal window that the next step answers.
    /// </summary>
    private sealed class Script : IDisposable
    {
        /// <summary>
        /// Steps run strictly in queue order, and a step is taken off the queue only once its
        /// window has been found.
        /// </summary>
        private readonly Queue<Tuple<Func<Form>, Action<Form>>> _steps = new Queue<Tuple<Func<Form>, Action<Form>>>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread every 100 ms, so it keeps firing inside
        /// modal message loops.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// The 30-second deadline counts from construction, not from the first step.
        /// </summary>
        private readonly DateTime _end = DateTime.Now.AddSeconds(30);

        /// <summary>Set when a window did not come or did not go in time.</summary>
        public bool TimedOut;

        public Script()
        {
            _timer.Tick += (s, e) =>
            {
                if (DateTime.Now > _end)
                {
                    TimedOut = true;
                    // a window that does not come or does not go: close what is open, the test fails on its result
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList()) open.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The window finder is called on every tick; a null result leaves the step queued
                // for the next tick.
                var form = _steps.Count == 0 ? null : _steps.Peek().Item1();
                if (form == null) return;
                // The step is dequeued before it is posted, so a later tick cannot run the same
                // step twice.
                var step = _steps.Dequeue().Item2;
                form.BeginInvoke((MethodInvoker)(() => step(form)));
            };
            _timer.Start();
        }

        public void Then(Func<Form> window, Action<Form> step) { _steps.Enqueue(Tuple.Create(window, step)); }

        /// <summary>
        /// Disposing stops the timer, and any steps still queued are never run.
        /// </summary>
        public void Dispose() { _timer.Dispose(); }
    }

    /// <summary>The rtf edit field of the front end's forms tells its host of changes and of leaving it.</summary>
    [Fact]
    public void RtfEditField()
    {
        using (var form = new Form())
        {
            // The edit control and the text box are docked apart so that focus can move from one
            // to the other.
            var edit = new SolroFen_ManagedRtfEdit { Dock = DockStyle.Top };
            var other = new TextBox { Dock = DockStyle.Bottom };
            form.Controls.AddRange(new Control[] { edit, other });
            int changed = 0, left = 0, menus = 0;
            edit.EvtContentChanged += () => changed++;
            edit.EvtKillFocus += () => left++;
            edit.EvtShowContextMenu += (x, y) => menus++;
            // The form must be shown before Focus and the focus-change events can work.
            form.Show();
            edit.Focus();
            Type(form, "Hallo");
            Assert.Equal(1, changed);
            other.Focus();
            // DoEvents handles the pending focus messages so that the kill-focus event is raised
            // before the count is checked.
            Application.DoEvents();
            Assert.Equal(1, left);
            var view = global::Editor.Controls(edit).OfType<RichTextBox>().First();
            // Calls the protected OnMouseUp by reflection with a right button at (5, 5), which
            // stands in for a real right click on the inner view.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            Assert.Equal(1, menus);

            // In read-only mode, typing leaves the text at "Hallo" and raises no further change
            // event.
            edit.SetReadOnly(true);
            Type(form, "Welt ");
            Assert.Equal("Hallo", view.Text);
            Assert.Equal(1, changed);
        }
    }
}
