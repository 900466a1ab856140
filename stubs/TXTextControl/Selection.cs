/*
 * Stand-in for TX Text Control: the selection of a text part, its paragraph and section formats, the
 * input position and the small value types the code uses.
 */
using System;
using System.Drawing;
using System.Linq;

namespace TXTextControl
{
    public class LoadSettings
    {
        public ApplicationFieldFormat ApplicationFieldFormat { get; set; }
        public string DocumentBasePath { get; set; }
    }

    public class SaveSettings { }

    public class PageSize
    {
        public PageSize() { }
        public PageSize(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class InputPosition
    {
        public InputPosition(int textPosition) : this(textPosition, TextFieldPosition.OutsideTextField) { }
        public InputPosition(int textPosition, TextFieldPosition textFieldPosition) { TextPosition = textPosition; TextFieldPosition = textFieldPosition; }
        internal InputPosition(Document doc, int textPosition) : this(textPosition)
        {
            var layout = PageLayout.Of(doc);
            Page = layout.PageOf(textPosition);
            Line = layout.LineOf(textPosition);
            Location = layout.LocationOf(textPosition);
            int s, e;
            doc.ParagraphBounds(textPosition, out s, out e);
            Column = textPosition - s;
            Section = doc.SectionAt(textPosition) + 1;
        }
        public int TextPosition { get; private set; }
        public TextFieldPosition TextFieldPosition { get; private set; }
        public int Page { get; private set; }
        public int Line { get; private set; }
        public int Column { get; private set; }
        public int Section { get; private set; }
        public Point Location { get; private set; }
    }

    /// <summary>Page margins of a section in the control's page unit.</summary>
    public class PageMargins
    {
        public PageMargins() { }
        public PageMargins(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    /// <summary>The settings of one section; every change goes to the document at once.</summary>
    public class SectionFormat
    {
        private readonly Func<Document> _doc;
        private readonly int _index;
        internal SectionFormat(Func<Document> doc, int index) { _doc = doc; _index = index; }

        internal SectionFormatData Data
        {
            get { var d = _doc(); return d.SectionFormats[Math.Min(_index < 0 ? d.SectionAt(d.SelStart) : _index, d.SectionFormats.Count - 1)]; }
        }

        private void Change(Action<SectionFormatData> change) { var d = _doc(); d.PushUndo(); change(Data); d.RaiseChanged(); }

        public bool Landscape
        {
            get { return Data.Landscape; }
            set
            {
                Change(s =>
                {
                    if (s.Landscape == value) return;
                    s.Landscape = value;
                    double w = s.PageWidth; s.PageWidth = s.PageHeight; s.PageHeight = w;
                });
            }
        }

        public int Columns { get { return Data.Columns; } set { Change(s => s.Columns = Math.Max(1, value)); } }
        public bool EqualColumnWidth { get { return Data.EqualColumnWidth; } set { Change(s => s.EqualColumnWidth = value); } }
        public int ColumnDistance { get { return Data.ColumnDistance; } set { Change(s => s.ColumnDistance = value); } }

        /// <summary>Margins in twips (a copy; assign to change).</summary>
        public PageMargins PageMargins
        {
            get { var s = Data; return new PageMargins(s.MarginLeft, s.MarginTop, s.MarginRight, s.MarginBottom); }
            set { Change(s => { s.MarginLeft = value.Left; s.MarginTop = value.Top; s.MarginRight = value.Right; s.MarginBottom = value.Bottom; }); }
        }

        /// <summary>Page size in twips.</summary>
        public PageSize PageSize
        {
            get { var s = Data; return new PageSize(s.PageWidth, s.PageHeight); }
            set { Change(s => { s.PageWidth = value.Width; s.PageHeight = value.Height; }); }
        }

        public bool PageBorder { get { return Data.PageBorder != FrameLines.None; } set { Change(s => s.PageBorder = value ? FrameLines.Box : FrameLines.None); } }
    }

    /// <summary>Paragraph attributes of the selection; reading gives the first paragraph's, writing sets all.</summary>
    public class ParagraphFormat
    {
        private readonly Func<Document> _doc;
        internal ParagraphFormat(Func<Document> doc) { _doc = doc; }
        private ParaFormat Current { get { var d = _doc(); return d.ParaAt(d.SelStart); } }
        private void Set(Action<ParaFormat> change) { _doc().ChangeSelectedParas(change); }

        public HorizontalAlignment Alignment { get { return Current.Alignment; } set { Set(p => p.Alignment = value); } }
        public Direction Direction { get { return Current.Direction; } set { Set(p => p.Direction = value); } }
        public int LeftIndent { get { return Current.LeftIndent; } set { Set(p => p.LeftIndent = value); } }
        public int RightIndent { get { return Current.RightIndent; } set { Set(p => p.RightIndent = value); } }
        public int HangingIndent { get { return Current.HangingIndent; } set { Set(p => p.HangingIndent = value); } }
        public int TopDistance { get { return Current.SpaceBefore; } set { Set(p => p.SpaceBefore = value); } }
        public int BottomDistance { get { return Current.SpaceAfter; } set { Set(p => p.SpaceAfter = value); } }
        public int LineSpacing { get { return Current.LineSpacing; } set { Set(p => p.LineSpacing = value); } }
        public int[] TabPositions { get { return (int[])Current.TabPositions.Clone(); } set { Set(p => p.TabPositions = value ?? new int[0]); } }
    }

    /// <summary>The selection of a text part: its text, formats, loading and saving.</summary>
    public partial class Selection
    {
        private readonly Func<Document> _doc;
        internal Selection(Func<Document> doc) { _doc = doc; }
        internal Document Doc { get { return _doc(); } }

        public int Start
        {
            get { return _range != null ? _range[0] : Doc.SelStart; }
            set { var d = Doc; d.Select(value, d.SelLength); d.PendingFormat = null; d.RaiseSelection(); Keep(d); }
        }

        public int Length
        {
            get { return _range != null ? _range[1] : Doc.SelLength; }
            set { var d = Doc; d.SelLength = Math.Max(0, Math.Min(value, d.Length - d.SelStart)); d.RaiseSelection(); Keep(d); }
        }

        /// <summary>The selected text (paragraph ends as \r\n); setting replaces the selection.</summary>
        public string Text
        {
            get { var d = Doc; return d.Plain.Substring(d.SelStart, d.SelLength).Replace("\n", "\r\n"); }
            set
            {
                var d = Doc;
                if (value == "\b" && d.SelLength == 0) { Backspace(d); return; }
                d.PushUndo();
                var cf = d.PendingFormat ?? d.CharAt(d.SelLength > 0 ? d.SelStart + 1 : d.SelStart);
                d.Delete(d.SelStart, d.SelLength);
                int n = d.Insert(d.SelStart, value, cf);
                d.SelStart += n;
                d.SelLength = 0;
                d.RaiseChanged();
            }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(_doc); }
            set
            {
                if (value == null) return;
                var align = value.Alignment; var dir = value.Direction;
                Doc.ChangeSelectedParas(p => { p.Alignment = align; p.Direction = dir; });
            }
        }

        public SectionFormat SectionFormat { get { return new SectionFormat(() => Doc.Root, -1); } }

        private CharFormat First { get { var d = Doc; return d.SelLength == 0 ? (d.PendingFormat ?? d.CharAt(d.SelStart)) : d.Chars[d.SelStart]; } }
        private void SetChar(Action<CharFormat> change) { var d = Doc; d.PushUndo(); d.SetChars(d.SelStart, d.SelLength, change); d.RaiseChanged(); }

        public string FontName { get { return First.FontName; } set { SetChar(c => c.FontName = value); } }
        public int FontSize { get { return First.FontSize; } set { SetChar(c => c.FontSize = value); } }
        public bool Bold { get { return First.Bold; } set { SetChar(c => c.Bold = value); } }
        public bool Italic { get { return First.Italic; } set { SetChar(c => c.Italic = value); } }
        public bool Strikeout { get { return First.Strikeout; } set { SetChar(c => c.Strikeout = value); } }
        public FontUnderlineStyle Underline { get { return First.Underline; } set { SetChar(c => c.Underline = value); } }
        public Color ForeColor { get { return First.ForeColor; } set { SetChar(c => c.ForeColor = value); } }
        public Color TextBackColor { get { return First.BackColor; } set { SetChar(c => c.BackColor = value); } }
        public int Baseline { get { return First.Baseline; } set { SetChar(c => c.Baseline = value); } }

        /// <summary>Indents the paragraphs of the selection one step (720 twips) more or less.</summary>
        public void IncreaseIndent() { Doc.ChangeSelectedParas(p => p.LeftIndent += 720); }
        public void DecreaseIndent() { Doc.ChangeSelectedParas(p => p.LeftIndent = Math.Max(0, p.LeftIndent - 720)); }

        /// <summary>Replaces the selection by the given document data.</summary>
        public void Load(string data, StringStreamType type) { Load(data, type, new LoadSettings()); }

        /// <summary>
        /// The settings argument is never read in this stub, so ApplicationFieldFormat and
        /// DocumentBasePath have no effect on loading; TX Text Control applies these LoadSettings
        /// when it loads the data.
        /// </summary>
        public void Load(string data, StringStreamType type, LoadSettings settings)
        {
            var d = Doc;
            d.PushUndo();
            int at = d.SelStart;
            var frag = Formats.Read(data, type, d);
            d.Delete(d.SelStart, d.SelLength);
            int n = d.InsertFragment(at, frag);
            d.SelStart = at + n;
            d.SelLength = 0;
            d.RaiseChanged();
        }

        /// <summary>Saves the selected text; with nothing selected, the whole text.</summary>
        public void Save(out string data, StringStreamType type)
        {
            var d = Doc;
            data = d.SelLength == 0 ? Formats.Write(d, 0, d.Length, type, true) : Formats.Write(d, d.SelStart, d.SelLength, type, false);
        }
    }
}
