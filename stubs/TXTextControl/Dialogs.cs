/*
 * Stand-in for the built-in dialogs of TX Text Control that TXManaged calls: plain Windows Forms over the
 * same properties. Most show the values in a property grid and apply them on OK; find/replace, go to,
 * hyperlink, bookmarks and symbols have small forms of their own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TXTextControl.DataVisualization;

namespace TXTextControl
{
    internal static class Dialogs
    {
        /// <summary>Shows settings in a property grid; true when the user pressed OK.</summary>
        internal static bool Edit(IWin32Window owner, string title, object settings)
        {
            using (var form = new Form { Text = title, Width = 420, Height = 420, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = settings, ToolbarVisible = false, Name = "Grid" };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "Cancel" };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "OK" };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        internal static bool AskText(string title, string prompt, ref string value, IWin32Window owner)
        {
            var settings = new TextSetting { Value = value };
            if (!Edit(owner, title + " - " + prompt, settings)) return false;
            value = settings.Value;
            return true;
        }

        private class TextSetting { public string Value { get; set; } }

        internal class ParagraphSettings
        {
            public HorizontalAlignment Alignment { get; set; }
            public Direction Direction { get; set; }
            [Description("twips")] public int LeftIndent { get; set; }
            [Description("twips")] public int RightIndent { get; set; }
            [Description("twips")] public int HangingIndent { get; set; }
            [Description("twips")] public int SpaceBefore { get; set; }
            [Description("twips")] public int SpaceAfter { get; set; }
            [Description("percent")] public int LineSpacing { get; set; }
            public bool FrameLeft { get; set; }
            public bool FrameTop { get; set; }
            public bool FrameRight { get; set; }
            public bool FrameBottom { get; set; }
        }

        internal static DialogResult Paragraph(TextControl tc)
        {
            var d = tc.ActiveDoc;
            var p = d.ParaAt(d.SelStart);
            var s = new ParagraphSettings
            {
                Alignment = p.Alignment, Direction = p.Direction, LeftIndent = p.LeftIndent, RightIndent = p.RightIndent, HangingIndent = p.HangingIndent,
                SpaceBefore = p.SpaceBefore, SpaceAfter = p.SpaceAfter, LineSpacing = p.LineSpacing,
                FrameLeft = (p.Frame & FrameLines.Left) != 0, FrameTop = (p.Frame & FrameLines.Top) != 0, FrameRight = (p.Frame & FrameLines.Right) != 0, FrameBottom = (p.Frame & FrameLines.Bottom) != 0
            };
            if (!Edit(tc.FindForm(), "Absatz", s)) return DialogResult.Cancel;
            d.ChangeSelectedParas(x =>
            {
                x.Alignment = s.Alignment; x.Direction = s.Direction; x.LeftIndent = s.LeftIndent; x.RightIndent = s.RightIndent; x.HangingIndent = s.HangingIndent;
                x.SpaceBefore = s.SpaceBefore; x.SpaceAfter = s.SpaceAfter; x.LineSpacing = Math.Max(50, s.LineSpacing);
                x.Frame = (s.FrameLeft ? FrameLines.Left : 0) | (s.FrameTop ? FrameLines.Top : 0) | (s.FrameRight ? FrameLines.Right : 0) | (s.FrameBottom ? FrameLines.Bottom : 0);
            });
            return DialogResult.OK;
        }

        internal class TabSettings { [Description("Tab positions in twips, separated by ';'")] public string TabPositions { get; set; } }

        internal static DialogResult Tabs(TextControl tc)
        {
            var d = tc.ActiveDoc;
            var s = new TabSettings { TabPositions = string.Join(";", d.ParaAt(d.SelStart).TabPositions) };
            if (!Edit(tc.FindForm(), "Tabulatoren", s)) return DialogResult.Cancel;
            var tabs = (s.TabPositions ?? "").Split(';').Select(x => { int v; return int.TryParse(x.Trim(), out v) ? v : -1; }).Where(v => v > 0).OrderBy(v => v).ToArray();
            d.ChangeSelectedParas(x => x.TabPositions = tabs);
            return DialogResult.OK;
        }

        internal enum ListKind { None, Bulleted, Numbered, Structured }

        internal class ListSettings
        {
            public ListKind List { get; set; }
            public char BulletCharacter { get; set; }
            public NumberFormat NumberFormat { get; set; }
            public int Level { get; set; }
        }

        internal static DialogResult List(TextControl tc)
        {
            var d = tc.ActiveDoc;
            var p = d.ParaAt(d.SelStart);
            var s = new ListSettings { List = (ListKind)(int)p.List, BulletCharacter = p.BulletCharacter, NumberFormat = p.NumberFormat, Level = p.ListLevel };
            if (!Edit(tc.FindForm(), "Aufzählung und Nummerierung", s)) return DialogResult.Cancel;
            d.ChangeSelectedParas(x => { x.List = (ListType)(int)s.List; x.BulletCharacter = s.BulletCharacter; x.NumberFormat = s.NumberFormat; x.ListLevel = Math.Max(1, Math.Min(9, s.Level)); });
            return DialogResult.OK;
        }

        internal class StyleSettings
        {
            [Description("The style to change or add")] public string Name { get; set; }
            public string FontName { get; set; }
            [Description("points")] public float FontSize { get; set; }
            public bool Bold { get; set; }
            public bool Italic { get; set; }
            public Color Color { get; set; }
            public HorizontalAlignment Alignment { get; set; }
            [Description("twips")] public int SpaceBefore { get; set; }
            [Description("twips")] public int SpaceAfter { get; set; }
        }

        /// <summary>Changes (or adds) a paragraph style; paragraphs of that style take its new format.</summary>
        internal static DialogResult Styles(TextControl tc)
        {
            var d = tc.Doc;
            string current = d.ParaAt(tc.ActiveDoc.SelStart).StyleName;
            var style = d.FindStyle(current) ?? d.Styles[0];
            var s = new StyleSettings
            {
                Name = style.Name, FontName = style.Char.FontName, FontSize = style.Char.FontSize / 20f, Bold = style.Char.Bold, Italic = style.Char.Italic,
                Color = style.Char.ForeColor, Alignment = style.Para.Alignment, SpaceBefore = style.Para.SpaceBefore, SpaceAfter = style.Para.SpaceAfter
            };
            if (!Edit(tc.FindForm(), "Formatvorlagen", s) || string.IsNullOrWhiteSpace(s.Name)) return DialogResult.Cancel;
            d.PushUndo();
            var def = d.FindStyle(s.Name);
            if (def == null) d.Styles.Add(def = new StyleDef { Name = s.Name });
            def.Char = def.Char.With(c => { c.FontName = s.FontName; c.FontSize = (int)(s.FontSize * 20); c.Bold = s.Bold; c.Italic = s.Italic; c.ForeColor = s.Color; });
            def.Para = def.Para.With(p => { p.Alignment = s.Alignment; p.SpaceBefore = s.SpaceBefore; p.SpaceAfter = s.SpaceAfter; p.StyleName = def.Name; });
            foreach (var p in d.ParagraphList().Where(p => d.ParaAt(p[0]).StyleName == def.Name))
                d.ApplyStyle(p[0], Math.Max(1, p[1] - p[0]), def.Name);
            d.RaiseChanged();
            return DialogResult.OK;
        }

        internal class SectionSettings
        {
            [Category("Papier"), Description("twips")] public double PageWidth { get; set; }
            [Category("Papier"), Description("twips")] public double PageHeight { get; set; }
            [Category("Papier")] public bool Landscape { get; set; }
            [Category("Ränder"), Description("twips")] public double MarginLeft { get; set; }
            [Category("Ränder"), Description("twips")] public double MarginTop { get; set; }
            [Category("Ränder"), Description("twips")] public double MarginRight { get; set; }
            [Category("Ränder"), Description("twips")] public double MarginBottom { get; set; }
            [Category("Spalten")] public int Columns { get; set; }
            [Category("Spalten"), Description("twips")] public int ColumnDistance { get; set; }
            [Category("Seitenrand")] public bool PageBorder { get; set; }
        }

        internal static readonly string[] SectionTabs = { "Ränder / Papier", "Seitenformat", "Spalten", "Seitenränder" };

        internal static DialogResult Section(TextControl tc, int tab)
        {
            var f = new SectionFormat(() => tc.Doc, -1).Data;
            var s = new SectionSettings
            {
                PageWidth = f.PageWidth, PageHeight = f.PageHeight, Landscape = f.Landscape, MarginLeft = f.MarginLeft, MarginTop = f.MarginTop, MarginRight = f.MarginRight,
                MarginBottom = f.MarginBottom, Columns = f.Columns, ColumnDistance = f.ColumnDistance, PageBorder = f.PageBorder != FrameLines.None
            };
            // The tab argument only chooses the caption, and all section settings share one
            // property grid. The TX Text Control section format dialog opens at the requested tab
            // page instead.
            if (!Edit(tc.FindForm(), "Seite einrichten - " + SectionTabs[Math.Max(0, Math.Min(tab, SectionTabs.Length - 1))], s)) return DialogResult.Cancel;
            tc.Doc.PushUndo();
            if (s.Landscape != f.Landscape) { double w = s.PageWidth; s.PageWidth = s.PageHeight; s.PageHeight = w; }
            f.PageWidth = s.PageWidth; f.PageHeight = s.PageHeight; f.Landscape = s.Landscape; f.MarginLeft = s.MarginLeft; f.MarginTop = s.MarginTop;
            f.MarginRight = s.MarginRight; f.MarginBottom = s.MarginBottom; f.Columns = Math.Max(1, s.Columns); f.ColumnDistance = s.ColumnDistance;
            f.PageBorder = s.PageBorder ? FrameLines.Box : FrameLines.None;
            tc.Doc.RaiseChanged();
            return DialogResult.OK;
        }

        internal class TableSettings
        {
            public VerticalAlignment CellVerticalAlignment { get; set; }
            public bool GridLines { get; set; }
        }

        internal static DialogResult Table(TextControl tc)
        {
            var table = tc.Tables.GetItem();
            if (table == null) return DialogResult.Cancel;
            var cell = table.Cells.GetItem();
            // This table dialog offers only the vertical alignment of the current cell and the
            // grid-line switch. The TX Text Control table format dialog also edits borders,
            // shading and cell sizes.
            var s = new TableSettings { CellVerticalAlignment = cell == null ? VerticalAlignment.Top : cell.CellFormat.VerticalAlignment, GridLines = TableCollection.ShowGridLines };
            if (!Edit(tc.FindForm(), "Tabelle", s)) return DialogResult.Cancel;
            if (cell != null) cell.CellFormat.VerticalAlignment = s.CellVerticalAlignment;
            tc.Tables.GridLines = s.GridLines;
            return DialogResult.OK;
        }

        internal class FrameSettings
        {
            public string Name { get; set; }
            [Description("twips")] public int Width { get; set; }
            [Description("twips")] public int Height { get; set; }
            [Description("twips")] public int Left { get; set; }
            [Description("twips")] public int Top { get; set; }
            public HorizontalAlignment Alignment { get; set; }
        }

        internal static DialogResult Frame(TextControl tc, FrameBase frame)
        {
            if (frame == null) return DialogResult.Cancel;
            var s = new FrameSettings { Name = frame.Name, Width = frame.Size.Width, Height = frame.Size.Height, Left = frame.Location.X, Top = frame.Location.Y, Alignment = frame.Alignment };
            if (!Edit(tc.FindForm(), frame.GetType().Name, s)) return DialogResult.Cancel;
            tc.Doc.PushUndo();
            frame.Name = s.Name;
            frame.Size = new Size(Math.Max(1, s.Width), Math.Max(1, s.Height));
            frame.Location = new Point(s.Left, s.Top);
            frame.Alignment = s.Alignment;
            tc.Doc.RaiseChanged();
            return DialogResult.OK;
        }

        /// <summary>A grid of characters of a font; the chosen one is inserted.</summary>
        internal static DialogResult Symbol(TextControl tc)
        {
            // The grid holds a fixed range of code points drawn in the form's default font, with
            // no font choice. This differs from the TX Text Control symbol dialog, which lets the
            // user pick the font.
            using (var form = new Form { Text = "Symbol", Width = 520, Height = 420, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var grid = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "Symbols" };
                string chosen = null;
                for (int c = 0x21; c < 0x250; c++)
                {
                    if (c >= 0x7f && c < 0xa1) continue;
                    var b = new Button { Text = ((char)c).ToString(), Width = 30, Height = 30, Margin = new Padding(1), Name = "U" + c.ToString("X4") };
                    b.Click += (s, e) => { chosen = ((Button)s).Text; form.DialogResult = DialogResult.OK; };
                    grid.Controls.Add(b);
                }
                form.Controls.Add(grid);
                if (form.ShowDialog(tc.FindForm()) != DialogResult.OK || chosen == null) return DialogResult.Cancel;
                tc.Selection.Text = chosen;
                return DialogResult.OK;
            }
        }
    }

    /// <summary>Find, and find and replace, in the active text part.</summary>
    internal class FindReplaceDialog : Form
    {
        private readonly TextControl _tc;
        private readonly TextBox _find = new TextBox { Left = 110, Top = 12, Width = 250, Name = "FindText" };
        private readonly TextBox _replace = new TextBox { Left = 110, Top = 42, Width = 250, Name = "ReplaceText" };
        private readonly CheckBox _case = new CheckBox { Left = 10, Top = 75, Width = 160, Text = "Groß-/Kleinschreibung", Name = "MatchCase" };
        private readonly CheckBox _word = new CheckBox { Left = 180, Top = 75, Width = 160, Text = "Nur ganzes Wort", Name = "WholeWord" };
        private readonly CheckBox _up = new CheckBox { Left = 10, Top = 100, Width = 160, Text = "Aufwärts", Name = "Up" };

        internal FindReplaceDialog(TextControl tc, bool replace)
        {
            _tc = tc;
            Text = replace ? "Ersetzen" : "Suchen";
            Width = 500; Height = 170;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Left = 10, Top = 15, Width = 95, Text = "Suchen nach:" });
            Controls.Add(_find);
            if (replace) { Controls.Add(new Label { Left = 10, Top = 45, Width = 95, Text = "Ersetzen durch:" }); Controls.Add(_replace); }
            Controls.AddRange(new Control[] { _case, _word, _up });
            var findNext = new Button { Left = 375, Top = 10, Width = 100, Text = "Weitersuchen", Name = "FindNext" };
            findNext.Click += (s, e) => FindNext(true);
            Controls.Add(findNext);
            AcceptButton = findNext;
            if (replace)
            {
                var one = new Button { Left = 375, Top = 40, Width = 100, Text = "Ersetzen", Name = "Replace" };
                one.Click += (s, e) => ReplaceOne();
                var all = new Button { Left = 375, Top = 70, Width = 100, Text = "Alle ersetzen", Name = "ReplaceAll" };
                all.Click += (s, e) => ReplaceAll();
                Controls.Add(one);
                Controls.Add(all);
            }
            var close = new Button { Left = 375, Top = 100, Width = 100, Text = "Schließen", Name = "Close" };
            close.Click += (s, e) => Close();
            Controls.Add(close);
            CancelButton = close;
            var d = tc.ActiveDoc;
            if (d.SelLength > 0 && d.SelLength < 100) _find.Text = d.Plain.Substring(d.SelStart, d.SelLength);
        }

        private FindOptions Options { get { return (_case.Checked ? FindOptions.MatchCase : 0) | (_word.Checked ? FindOptions.MatchWholeWord : 0) | (_up.Checked ? FindOptions.Reverse : 0); } }

        private bool CheckText()
        {
            if (_find.Text.Length > 0) return true;
            MessageBox.Show(this, "Bitte geben Sie einen Suchtext ein.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        internal bool FindNext(bool report)
        {
            if (!CheckText()) return false;
            var d = _tc.ActiveDoc;
            int start = _up.Checked ? d.SelStart : d.SelStart + d.SelLength;
            int found = _tc.Find(_find.Text, start, Options);
            if (found < 0 && report)
                MessageBox.Show(this, "\"" + _find.Text + "\" wurde nicht gefunden.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return found >= 0;
        }

        private void ReplaceOne()
        {
            if (!CheckText()) return;
            var d = _tc.ActiveDoc;
            string selected = d.Plain.Substring(d.SelStart, d.SelLength);
            if (string.Equals(selected, _find.Text, _case.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                _tc.Selection.Text = _replace.Text;
            FindNext(true);
        }

        private void ReplaceAll()
        {
            if (!CheckText()) return;
            int count = 0;
            _tc.Select(0, 0);
            while (_tc.Find(_find.Text, _tc.ActiveDoc.SelStart, Options & ~FindOptions.Reverse) >= 0)
            {
                _tc.Selection.Text = _replace.Text;
                count++;
            }
            MessageBox.Show(this, count + " Ersetzung(en) vorgenommen.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>Goes to a page, a line or a bookmark.</summary>
    public class GotoDialog : Form
    {
        private readonly TextControl _tc;
        private readonly ComboBox _what = new ComboBox { Left = 10, Top = 12, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList, Name = "What" };
        private readonly ComboBox _target = new ComboBox { Left = 140, Top = 12, Width = 200, Name = "Target" };

        public GotoDialog(TextControl textControl)
        {
            _tc = textControl;
            Text = "Gehe zu";
            Width = 470; Height = 110;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _what.Items.AddRange(new object[] { "Seite", "Zeile", "Textmarke" });
            _what.SelectedIndexChanged += (s, e) =>
            {
                _target.Items.Clear();
                if (_what.SelectedIndex == 2) foreach (DocumentTarget t in _tc.DocumentTargets) _target.Items.Add(t.TargetName);
            };
            _what.SelectedIndex = 0;
            var go = new Button { Left = 350, Top = 10, Width = 90, Text = "Gehe zu", Name = "Go" };
            go.Click += (s, e) => Go();
            Controls.AddRange(new Control[] { _what, _target, go });
            AcceptButton = go;
        }

        internal void Go()
        {
            var d = _tc.ActiveDoc;
            int n;
            if (_what.SelectedIndex == 2)
            {
                var target = d.All<DocumentTarget>().FirstOrDefault(t => t.TargetName == _target.Text);
                if (target != null) { target.ScrollTo(); _tc.Select(target.Pos, 0); }
                return;
            }
            if (!int.TryParse(_target.Text, out n) || n < 1) return;
            var lines = PageLayout.Of(d).Lines.Where(l => !l.IsRow).ToList();
            var line = _what.SelectedIndex == 0 ? lines.FirstOrDefault(l => l.Page == n) : lines.ElementAtOrDefault(n - 1);
            if (line != null) _tc.Select(line.Start, 0);
        }
    }

    /// <summary>Inserts or changes a hyperlink (to an address or to a bookmark).</summary>
    public class HyperlinkDialog : Form
    {
        private readonly TextControl _tc;
        private readonly TextBox _text = new TextBox { Left = 120, Top = 12, Width = 300, Name = "LinkText" };
        private readonly ComboBox _target = new ComboBox { Left = 120, Top = 42, Width = 300, Name = "LinkTarget" };

        public HyperlinkDialog(TextControl textControl)
        {
            _tc = textControl;
            Text = "Hyperlink";
            Width = 450; Height = 150;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Left = 10, Top = 15, Width = 105, Text = "Text:" });
            Controls.Add(new Label { Left = 10, Top = 45, Width = 105, Text = "Adresse / Marke:" });
            Controls.Add(_text);
            Controls.Add(_target);
            foreach (DocumentTarget t in _tc.DocumentTargets) _target.Items.Add("#" + t.TargetName);
            var ok = new Button { Left = 240, Top = 78, Width = 85, Text = "OK", Name = "OK" };
            var cancel = new Button { Left = 335, Top = 78, Width = 85, Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "Cancel" };
            ok.Click += (s, e) => { if (Apply()) { DialogResult = DialogResult.OK; Close(); } };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            var link = (TextField)_tc.HypertextLinks.GetItem() ?? _tc.DocumentLinks.GetItem();
            if (link != null)
            {
                _text.Text = link.Text;
                _target.Text = link is HypertextLink ? ((HypertextLink)link).Target : "#" + ((DocumentLink)link).TargetName;
            }
            else
            {
                var d = _tc.ActiveDoc;
                _text.Text = d.Plain.Substring(d.SelStart, d.SelLength);
            }
        }

        internal bool Apply()
        {
            string target = _target.Text.Trim();
            string text = _text.Text.Length > 0 ? _text.Text : target.TrimStart('#');
            if (target.Length == 0) { MessageBox.Show(this, "Bitte geben Sie eine Adresse ein.", Text); return false; }
            var existing = (TextField)_tc.HypertextLinks.GetItem() ?? _tc.DocumentLinks.GetItem();
            if (existing != null)
            {
                var d = existing.Doc;
                d.Objects.Remove(existing);
                d.SelStart = existing.Pos;
                d.SelLength = existing.Len;
            }
            if (target.StartsWith("#"))
                return _tc.DocumentLinks.Add(new DocumentLink(text, new DocumentTarget(target.Substring(1))));
            return _tc.HypertextLinks.Add(new HypertextLink(text, target));
        }
    }

    /// <summary>Deletes the checked bookmarks.</summary>
    public class DeleteBookmarksDialog : Form
    {
        private readonly TextControl _tc;
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "Bookmarks" };

        public DeleteBookmarksDialog(TextControl textControl)
        {
            _tc = textControl;
            Text = "Textmarken löschen";
            Width = 300; Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            foreach (DocumentTarget t in _tc.DocumentTargets) _list.Items.Add(t.TargetName);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "Cancel" };
            var ok = new Button { Text = "Löschen", Name = "OK" };
            ok.Click += (s, e) => { DialogResult = Apply() ? DialogResult.OK : DialogResult.Cancel; Close(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_list);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        internal bool Apply()
        {
            var names = _list.CheckedItems.Cast<string>().ToList();
            foreach (DocumentTarget t in _tc.DocumentTargets.Cast<DocumentTarget>().Where(x => names.Contains(x.TargetName)).ToList())
                _tc.DocumentTargets.Remove(t);
            return names.Count > 0;
        }
    }
}
