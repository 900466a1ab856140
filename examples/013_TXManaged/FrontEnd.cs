/*
 * The part of the missing native front end that 013's template engine needs, for the example host: it gives
 * the placeholders the engine lists («name», «name|number format») the values of its data - attributes,
 * the data sets of a list («nl1»…«/nl1») and the sums over them («sum_total»…«/sum_total» after the list),
 * pictures and links as rtf - in the main text, in every header and footer and in every text frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TXManaged;

public class FrontEnd
{
    public const string Start = "«", End = "»";
    public readonly Dictionary<string, string> Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, List<Dictionary<string, string>>> Lists = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Reads the data: "name=value" lines for attributes, "list: name=value; name=value" lines for the data
    /// sets of a list. Numbers are written with a point; "@file" is a picture, a value "{\rtf…" is rtf.
    /// </summary>
    public void ReadData(string path)
    {
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
        {
            int colon = line.IndexOf(':'), equals = line.IndexOf('=');
            if (colon > 0 && colon < equals)
            {
                string list = line.Substring(0, colon).Trim();
                if (!Lists.ContainsKey(list)) Lists[list] = new List<Dictionary<string, string>>();
                Lists[list].Add(line.Substring(colon + 1).Split(';').Select(p => p.Split(new[] { '=' }, 2))
                    .ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1].Trim() : "", StringComparer.OrdinalIgnoreCase));
                continue;
            }
            string value = line.Substring(equals + 1).Trim();
            if (value.StartsWith("@")) value = PictureAsRtf(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), value.Substring(1)));
            Attributes[line.Substring(0, equals).Trim()] = value;
        }
    }

    /// <summary>A picture file as rtf (a png picture in hex).</summary>
    public static string PictureAsRtf(string file)
    {
        using (var image = Image.FromFile(file))
        using (var png = new MemoryStream())
        {
            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            return "{\\rtf1\\ansi{\\pict\\pngblip\\picwgoal" + image.Width * 15 + "\\pichgoal" + image.Height * 15 + " "
                + BitConverter.ToString(png.ToArray()).Replace("-", "").ToLowerInvariant() + "}}";
        }
    }

    /// <summary>Fills a template (rtf or plain text) with the data, as one document of the front end.</summary>
    public string FillTemplate(string template)
    {
        using (var tx = new SolroFen_TXManaged())
            return FillTemplate(tx, template);
    }

    private string FillTemplate(SolroFen_TXManaged tx, string template)
    {
        bool rtf = template.TrimStart().StartsWith("{\\rtf");
        int flags = (int)(rtf ? CSolroFen_ManagedTextTemplate.Flags.eRtf : CSolroFen_ManagedTextTemplate.Flags.ePlainText);
        string text = FillPart(tx, template, flags, 0);
        if (!rtf) return text;
        for (int headerFooter = tx.GetHeaderFooterIndex(text, flags, 0); headerFooter > 0; headerFooter = tx.GetHeaderFooterIndex(text, flags, headerFooter))
            text = FillPart(tx, text, flags, headerFooter);
        var frames = tx.GetTextFramesAsList(text, flags, 0);
        foreach (var frame in frames ?? new List<SolroFen_TextFrame>())
        {
            frame.m_sTemplateText = text;
            frame.m_sReplacedRichtext = FillPart(tx, frame.m_sRichtext, flags, 0);
            text = tx.GetReplacedTemplateText(frame, 0);
        }
        return text;
    }

    private string FillPart(SolroFen_TXManaged tx, string text, int flags, int headerFooter)
    {
        var placeholders = new List<SolroFen_TxManagedPlaceholderBase>();
        string parsed = tx.Parse(text, Start, End, 0, 0, flags, headerFooter, ref placeholders);
        SolroFen_TxManagedListPlaceholder lastList = null;
        foreach (var placeholder in placeholders.ToList())
        {
            var list = placeholder as SolroFen_TxManagedListPlaceholder;
            if (list == null)
            {
                SetValue((SolroFen_TxManagedPlaceholder)placeholder, Attributes);
                continue;
            }
            var subs = new List<SolroFen_TxManagedPlaceholderBase>();
            parsed = tx.Parse(parsed, Start, End, list.DocumentTarget.StartPosition + list.CompleteOpenPlaceholder.Length,
                list.DocumentTarget.EndPosition - list.CompleteClosePlaceholder.Length, flags, headerFooter, ref subs);
            string name = Inner(list.CompleteOpenPlaceholder);
            if (name.StartsWith("sum_") && lastList != null)
            {
                // a sum belongs to the list before it
                if (lastList.SumPlaceHolderList == null) lastList.SumPlaceHolderList = new List<SolroFen_TxManagedSumPlaceholder>();
                lastList.SumPlaceHolderList.Add(new SolroFen_TxManagedSumPlaceholder
                {
                    Text = list.Text, DocumentTarget = list.DocumentTarget, StartPlaceholder = Start, EndPlaceholder = End,
                    CompleteOpenPlaceholder = list.CompleteOpenPlaceholder, CompleteClosePlaceholder = list.CompleteClosePlaceholder,
                    SubPlaceHolderBaseList = subs, SubPlaceholders = subs.Count
                });
                placeholders.Remove(list);
                continue;
            }
            List<Dictionary<string, string>> rows;
            if (!Lists.TryGetValue(name, out rows) || subs.Count == 0)
            {
                list.IsEmptyList = true;
                list.Value = string.Empty;
                continue;
            }
            list.SubPlaceholders = subs.Count;
            list.SubPlaceHolderBaseList = rows.SelectMany(row => subs.Select(sub =>
            {
                var item = new SolroFen_TxManagedPlaceholder { Text = sub.Text, DocumentTarget = sub.DocumentTarget, StartPlaceholder = Start, EndPlaceholder = End };
                SetValue(item, row);
                return (SolroFen_TxManagedPlaceholderBase)item;
            })).ToList();
            lastList = list;
        }
        string result = null;
        tx.FillTemplateText(parsed, placeholders, ref result, headerFooter);
        return result;
    }

    private static string Inner(string placeholder)
    {
        return placeholder.Substring(Start.Length, placeholder.Length - Start.Length - End.Length);
    }

    /// <summary>The value of «name» or «name|format»; an unknown name keeps its placeholder.</summary>
    private static void SetValue(SolroFen_TxManagedPlaceholder placeholder, Dictionary<string, string> values)
    {
        string[] parts = Inner(placeholder.Text).Split(new[] { '|' }, 2);
        string value;
        if (!values.TryGetValue(parts[0], out value))
        {
            placeholder.IsMissingAttribute = true;
            placeholder.Value = placeholder.Text;
            return;
        }
        decimal number;
        placeholder.IsNumeric = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number);
        placeholder.IsRichText = value.StartsWith("{\\rtf");
        placeholder.Value = placeholder.IsNumeric && parts.Length > 1 ? number.ToString(parts[1], CultureInfo.CurrentCulture) : value;
    }
}
