/*
 * Stand-in for the spell checker of TX Text Control (TXSpell), written from the calls TXManaged makes.
 * It checks words against word lists: the dictionaries are the word-list files of the system
 * (/usr/share/dict, Debian's wngerman and wamerican), one word a line. The dialog walks through the
 * unknown words with suggestions that differ by one edit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TXTextControl;

namespace TXTextControl.Proofing
{
    /// <summary>A dictionary read from a word list (one word a line; Hunspell's "/flags" are cut off).</summary>
    public class OpenOfficeDictionary
    {
        internal readonly HashSet<string> Words = new HashSet<string>(StringComparer.Ordinal);

        public OpenOfficeDictionary(string path)
        {
            Name = Path.GetFileName(path);
            string file = File.Exists(path) ? path : Path.Combine(TXSpell.TXSpellChecker.DictionaryFolder, path);
            foreach (string line in File.ReadLines(file, System.Text.Encoding.UTF8))
            {
                // Each line is taken as one complete word. The Hunspell flags after "/" are
                // dropped, and no .aff affix rules are applied, so inflected forms that a Hunspell
                // dictionary derives from a stem are unknown here unless the list spells them out.
                // The real OpenOfficeDictionary uses the affix file to produce those forms.
                string w = line.Split('/')[0].Trim();
                if (w.Length > 0 && !char.IsDigit(w[0])) Words.Add(w);
            }
        }

        public string Name { get; private set; }

        internal bool Knows(string word)
        {
            return Words.Contains(word) || Words.Contains(word.ToLowerInvariant())
                || word.Length > 1 && Words.Contains(char.ToUpperInvariant(word[0]) + word.Substring(1).ToLowerInvariant());
        }
    }
}

namespace TXSpell
{
    public class DictionaryCollection : IEnumerable
    {
        internal readonly List<TXTextControl.Proofing.OpenOfficeDictionary> Items = new List<TXTextControl.Proofing.OpenOfficeDictionary>();
        public int Count { get { return Items.Count; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        public TXTextControl.Proofing.OpenOfficeDictionary GetItem(string name) { return Items.FirstOrDefault(d => d.Name == Path.GetFileName(name)); }
        public void Add(TXTextControl.Proofing.OpenOfficeDictionary dictionary) { if (GetItem(dictionary.Name) == null) Items.Add(dictionary); }
        public void Remove(TXTextControl.Proofing.OpenOfficeDictionary dictionary) { Items.Remove(dictionary); }
    }

    public class TXSpellChecker
    {
        internal static string DictionaryFolder = "/usr/share/dict";
        internal readonly HashSet<string> Ignored = new HashSet<string>();

        public TXSpellChecker() { Dictionaries = new DictionaryCollection(); SpellCheckDialog = new SpellCheckDialog(this); Language = "(Auto)"; }

        public DictionaryCollection Dictionaries { get; private set; }
        public string Language { get; set; }
        public SpellCheckDialog SpellCheckDialog { get; private set; }

        /// <summary>The word-list files that can be loaded.</summary>
        public string[] AvailableDictionaries
        {
            get
            {
                if (!Directory.Exists(DictionaryFolder)) return new string[0];
                return Directory.GetFiles(DictionaryFolder).Where(f => !Path.GetFileName(f).StartsWith("README", StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".aff"))
                    .Select(Path.GetFileName).OrderBy(f => f).ToArray();
            }
        }

        private IEnumerable<TXTextControl.Proofing.OpenOfficeDictionary> Active
        {
            get
            {
                if (Dictionaries.Count == 0)
                    foreach (string name in AvailableDictionaries) Dictionaries.Add(new TXTextControl.Proofing.OpenOfficeDictionary(name));
                return Dictionaries.Items;
            }
        }

        public bool IsMisspelled(string word)
        {
            if (string.IsNullOrEmpty(word) || !word.Any(char.IsLetter) || word.Any(char.IsDigit) || Ignored.Contains(word)) return false;
            var dictionaries = Active.ToList();
            return dictionaries.Count > 0 && !dictionaries.Any(d => d.Knows(word));
        }

        /// <summary>Unknown words of a text as (start, length).</summary>
        internal List<int[]> Misspelled(string text)
        {
            var list = new List<int[]>();
            foreach (Match m in Regex.Matches(text ?? "", @"[\p{L}']+"))
            {
                string w = m.Value.Trim('\'');
                if (IsMisspelled(w)) list.Add(new[] { m.Index, m.Length });
            }
            return list;
        }

        /// <summary>Known words one insertion, deletion, change or swap away.</summary>
        public string[] CreateSuggestions(string word, int max)
        {
            var found = new List<string>();
            const string letters = "abcdefghijklmnopqrstuvwxyzäöüß";
            var candidates = new List<string>();
            for (int i = 0; i <= word.Length; i++)
            {
                if (i < word.Length) candidates.Add(word.Remove(i, 1));
                if (i < word.Length - 1) candidates.Add(word.Substring(0, i) + word[i + 1] + word[i] + word.Substring(i + 2));
                foreach (char c in letters)
                {
                    candidates.Add(word.Insert(i, c.ToString()));
                    if (i < word.Length) candidates.Add(word.Substring(0, i) + c + word.Substring(i + 1));
                }
            }
            var dictionaries = Active.ToList();
            foreach (string c in candidates.Distinct())
            {
                if (found.Count >= max) break;
                if (dictionaries.Any(d => d.Words.Contains(c))) found.Add(c);
            }
            return found.ToArray();
        }
    }

    /// <summary>Walks through the unknown words of a TextControl.</summary>
    public class SpellCheckDialog
    {
        private readonly TXSpellChecker _checker;
        internal SpellCheckDialog(TXSpellChecker checker) { _checker = checker; }

        public DialogResult Show(TextControl textControl)
        {
            using (var form = new Form { Text = "Rechtschreibprüfung", Width = 420, Height = 280, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var word = new TextBox { Left = 10, Top = 10, Width = 250, ReadOnly = true, Name = "Word" };
                var change = new TextBox { Left = 10, Top = 40, Width = 250, Name = "ChangeTo" };
                var suggestions = new ListBox { Left = 10, Top = 70, Width = 250, Height = 120, Name = "Suggestions" };
                var ignore = new Button { Left = 280, Top = 10, Width = 110, Text = "Ignorieren", Name = "Ignore" };
                var replace = new Button { Left = 280, Top = 40, Width = 110, Text = "Ändern", Name = "Change" };
                var close = new Button { Left = 280, Top = 190, Width = 110, Text = "Schließen", DialogResult = DialogResult.Cancel, Name = "Close" };
                var status = new Label { Left = 10, Top = 200, Width = 260, Name = "Status" };
                form.Controls.AddRange(new Control[] { word, change, suggestions, ignore, replace, close, status });
                form.CancelButton = close;
                int pos = 0;
                Action next = () =>
                {
                    var d = textControl.ActiveDoc;
                    var found = _checker.Misspelled(d.Plain).FirstOrDefault(m => m[0] >= pos);
                    suggestions.Items.Clear();
                    if (found == null)
                    {
                        word.Text = change.Text = string.Empty;
                        status.Text = "Die Rechtschreibprüfung ist abgeschlossen.";
                        ignore.Enabled = replace.Enabled = false;
                        return;
                    }
                    textControl.Select(found[0], found[1]);
                    word.Text = d.Plain.Substring(found[0], found[1]);
                    suggestions.Items.AddRange(_checker.CreateSuggestions(word.Text, 8));
                    change.Text = suggestions.Items.Count > 0 ? (string)suggestions.Items[0] : word.Text;
                    pos = found[0];
                };
                suggestions.SelectedIndexChanged += (s, e) => { if (suggestions.SelectedItem != null) change.Text = (string)suggestions.SelectedItem; };
                ignore.Click += (s, e) => { _checker.Ignored.Add(word.Text); next(); };
                replace.Click += (s, e) => { textControl.Selection.Text = change.Text; pos += change.Text.Length; next(); };
                next();
                return form.ShowDialog(textControl.FindForm());
            }
        }
    }
}
