/*
 * Example host for 013_TXManaged: does the part of the missing native front end and no more. It calls the
 * facade SolroFen_TXManaged as the front end does:
 *   TXManagedHost fill <template> <data> <result.rtf> [--toc] [--print]   fills a template with the data
 *   TXManagedHost convert <file.rtf> <folder> [--visible]                the rtf utilities (service mode, or
 *                                                                         the hidden form with --visible)
 *   TXManagedHost edit <file.rtf> [<data>] [--readonly]                  the rtf editor; the text is saved back
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TXManaged;

/// <summary>
/// Reads a verb and file arguments, then drives one SolroFen_TXManaged instance through one of
/// three jobs: filling a template from a data file, running the rtf conversions on one file, or
/// opening the rtf editor. Arguments after the verb that start with "--" are flags, checked
/// anywhere in args; the others become the files array in their given order. Fill lets FrontEnd do
/// the filling and loads only its result into tx for the table of contents and printing. Edit
/// attaches the front end's dialog handlers to tx before showing the editor. Exit code 0 means
/// done, 1 usage or an unknown verb, 2 any exception.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("TXManagedHost fill <template> <data> <result.rtf> [--toc] [--print] | convert <file.rtf> <folder> [--visible] | edit <file.rtf> [<data>] [--readonly]");
            return 1;
        }
        var frontEnd = new FrontEnd();
        var tx = new SolroFen_TXManaged();
        // Flags may sit between files: "fill t.rtf d.txt --toc r.rtf" still gives files {t.rtf,
        // d.txt, r.rtf}.
        var files = args.Skip(1).Where(a => !a.StartsWith("--")).ToArray();
        try
        {
            switch (args[0])
            {
                case "fill": return Fill(frontEnd, tx, files, args.Contains("--toc"), args.Contains("--print"));
                // Too few file arguments throw an IndexOutOfRangeException here, which the catch
                // turns into exit code 2.
                case "convert": return Convert(tx, files[0], files[1], !args.Contains("--visible"));
                case "edit": return Edit(frontEnd, tx, files, args.Contains("--readonly"));
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            return 2;
        }
        // An unknown verb falls through the switch to here.
        return 1;
    }

    static int Fill(FrontEnd frontEnd, SolroFen_TXManaged tx, string[] files, bool toc, bool print)
    {
        frontEnd.ReadData(files[1]);
        string result = frontEnd.FillTemplate(File.ReadAllText(files[0]));
        // The filled text is loaded into tx so that the table of contents, printing and Close work
        // on it.
        tx.Load(result, 2);
        if (toc)
        {
            tx.CreateTableOfContents();
            // The table is built inside tx, so the text is read back; without this the saved file
            // would lack it.
            result = tx.GetRichText();
        }
        File.WriteAllText(files[2], result);
        Console.WriteLine(tx.RtfToAnsi(result, true));
        if (print) Console.WriteLine("printed: " + tx.Print());
        tx.Close();
        return 0;
    }

    static int Convert(SolroFen_TXManaged tx, string file, string folder, bool serviceMode)
    {
        string rtf = File.ReadAllText(file);
        // Base path for all outputs, e.g. file "in/letter.rtf" and folder "out" give "out/letter",
        // then "out/letter.twice.rtf" and so on.
        string name = Path.Combine(folder, Path.GetFileNameWithoutExtension(file));
        Console.WriteLine("text: " + tx.RtfToAnsi(rtf, serviceMode));
        // Takes the first 20 characters as rtf and converts that excerpt to plain text.
        Console.WriteLine("first 20 characters: " + tx.RtfToAnsi(tx.RtfMid(rtf, 0, 20, serviceMode), serviceMode));
        File.WriteAllText(name + ".twice.rtf", tx.RtfConcat(rtf, rtf, serviceMode));
        string html = tx.RtfToHtml(rtf, serviceMode);
        File.WriteAllText(name + ".html", html);
        // Converts the html just written back to rtf.
        File.WriteAllText(name + ".from-html.rtf", tx.HtmlToRtf(html, serviceMode));
        File.WriteAllText(name + ".numbered.rtf", tx.RtfReplaceNumbering(rtf, serviceMode));
        foreach (ManagedRtfHyperLink link in tx.GetManagedRtfHyperLinks(rtf, serviceMode))
            Console.WriteLine("link at " + link.nStartPosition + ": " + link.sText + " -> " + link.sTargetLink);
        // The file extension is the enum member's name without its first letter, in lower case: a
        // member named eDoc would give "out/letter.export.doc".
        foreach (TXFormat format in Enum.GetValues(typeof(TXFormat)))
            Console.WriteLine("export " + format + ": " + tx.TXExport(rtf, format, name + ".export." + format.ToString().Substring(1).ToLowerInvariant(), serviceMode));
        return 0;
    }

    static int Edit(FrontEnd frontEnd, SolroFen_TXManaged tx, string[] files, bool readOnly)
    {
        if (files.Length > 1) frontEnd.ReadData(files[1]);
        // the front end's own dialogs: the standard font and the attribute to insert
        tx.EvtSelectStandardFontDialog += font =>
        {
            // The dictionary carries the current font with a point as decimal separator; on Cancel
            // it is left unchanged.
            using (var dialog = new FontDialog { ShowColor = true, Font = new Font(font["FontName"], float.Parse(font["FontSize"], CultureInfo.InvariantCulture)) })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                font["FontName"] = dialog.Font.Name;
                font["FontSize"] = dialog.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture);
                font["Bold"] = dialog.Font.Bold.ToString();
                font["Italic"] = dialog.Font.Italic.ToString();
                font["Underline"] = dialog.Font.Underline.ToString();
                font["Strikeout"] = dialog.Font.Strikeout.ToString();
                // The colour goes back in HTML notation, a name such as "Black" for known colours,
                // else "#RRGGBB".
                font["Color"] = ColorTranslator.ToHtml(dialog.Color);
            }
        };
        tx.EvtSelectAttributeDialog += () =>
        {
            using (var dialog = new Form { Text = "Attribut", Size = new Size(250, 300), StartPosition = FormStartPosition.CenterParent })
            {
                var names = new ListBox { Dock = DockStyle.Fill };
                // Offers attribute names and list names together; a double click closes the form
                // with OK.
                names.Items.AddRange(frontEnd.Attributes.Keys.Concat(frontEnd.Lists.Keys).ToArray());
                names.DoubleClick += (s, e) => dialog.DialogResult = DialogResult.OK;
                dialog.Controls.Add(names);
                if (dialog.ShowDialog() == DialogResult.OK && names.SelectedItem != null)
                    tx.GetMainWnd().TxInsertTextOnCaret(FrontEnd.Start + names.SelectedItem + FrontEnd.End);
            }
        };
        var options = new RTF_EDITOR_OPTIONS { stdfont = new Font("Arial", 11), stdtextcolor = Color.Black, sPageSize = "595 x 842", bAutoEmbedImages = true };
        var privileges = new Dictionary<PRIVILEGENAME, PRIVILEGE> { { PRIVILEGENAME.SAVE_RTF, PRIVILEGE.eAllowed }, { PRIVILEGENAME.PRINT_RTF, PRIVILEGE.eAllowed } };
        string content = tx.ShowRtfDialog(File.ReadAllText(files[0]), Path.GetFileName(files[0]), CultureInfo.CurrentCulture.Name, readOnly, options, privileges, -1);
        // A null result writes nothing, and nothing is written back in read-only mode.
        if (content != null && !readOnly) File.WriteAllText(files[0], content);
        Console.WriteLine(tx.RtfToAnsi(content ?? "", true));
        return 0;
    }
}
